// Stand-in for NetOffice.OfficeApi (Office ribbon interfaces). RibbonUI and RibbonControl are the host's side:
// the host hands RibbonUI to the add-in's onLoad callback and hears Invalidate/InvalidateControl through its event.
using System;

namespace NetOffice.OfficeApi
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string ribbonID);
    }

    public interface IRibbonUI
    {
        void Invalidate();
        void InvalidateControl(string controlID);
    }

    public interface IRibbonControl
    {
        string Id { get; }
        string Tag { get; }
    }

    public class RibbonUI : IRibbonUI
    {
        /// <summary>Raised with the control id, or null when the whole ribbon is invalidated.</summary>
        public event Action<string> Invalidated;
        public void Invalidate() => Invalidated?.Invoke(null);
        public void InvalidateControl(string controlID) => Invalidated?.Invoke(controlID);
    }

    public class RibbonControl : IRibbonControl
    {
        public RibbonControl(string id, string tag = "") { Id = id; Tag = tag; }
        public string Id { get; }
        public string Tag { get; }
    }
}

namespace NetOffice.OfficeApi.Enums
{
    // Callers import this namespace without using a member of it; a namespace needs one type to exist.
    public enum MsoTriState { msoFalse = 0, msoTrue = -1 }
}
