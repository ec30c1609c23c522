// Stand-in for DevExpress WinForms: DevExpress.Mvvm (POCO view models, DependsOnProperties) and DevExpress.Utils.MVVM
// (MVVMContext, property bindings). A POCO view model is a generated subclass whose virtual property setters raise
// PropertyChanged (and PropertyChanged for the properties that depend on them); bindings follow it both ways.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DevExpress.Mvvm.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Class)]
    public class POCOViewModelAttribute : Attribute { public bool ImplementIDataErrorInfo { get; set; } }
}

namespace DevExpress.Mvvm
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true)]
    public class DependsOnPropertiesAttribute : Attribute
    {
        public DependsOnPropertiesAttribute(params string[] properties) { Properties = properties; }
        public string[] Properties { get; }
    }
}

namespace DevExpress.Mvvm.POCO
{
    public static class ViewModelSource
    {
        private static readonly Dictionary<Type, Type> Types = new Dictionary<Type, Type>();
        private static readonly ConditionalWeakTable<object, Holder> Handlers = new ConditionalWeakTable<object, Holder>();
        private sealed class Holder { public PropertyChangedEventHandler Handler; }
        private static ModuleBuilder _module;

        public static T Create<T>() where T : class, new() => (T)Create(typeof(T));
        public static object Create(Type type) => Activator.CreateInstance(GetPOCOType(type));

        public static void Add(object vm, PropertyChangedEventHandler h) { var x = Handlers.GetOrCreateValue(vm); x.Handler += h; }
        public static void Remove(object vm, PropertyChangedEventHandler h) { var x = Handlers.GetOrCreateValue(vm); x.Handler -= h; }
        /// <summary>Raises PropertyChanged for the property and for those that depend on it.</summary>
        public static void Raise(object vm, string name)
        {
            if (!Handlers.TryGetValue(vm, out var x) || x.Handler == null) return;
            var done = new HashSet<string>();
            var todo = new Queue<string>(new[] { name });
            while (todo.Count > 0)
            {
                var n = todo.Dequeue();
                if (!done.Add(n)) continue;
                x.Handler(vm, new PropertyChangedEventArgs(n));
                foreach (var p in vm.GetType().GetProperties())
                    if (p.GetCustomAttributes<DependsOnPropertiesAttribute>(true).Any(a => a.Properties.Contains(n))) todo.Enqueue(p.Name);
            }
        }

        /// <summary>Emits (once per type) a subclass implementing INotifyPropertyChanged that overrides the virtual setters.</summary>
        public static Type GetPOCOType(Type type)
        {
            lock (Types)
            {
                if (Types.TryGetValue(type, out var t)) return t;
                if (_module == null)
                    _module = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("DevExpress.Mvvm.POCO.Dynamic"), AssemblyBuilderAccess.Run).DefineDynamicModule("POCO");
                // The generated type implements only INotifyPropertyChanged;
                // ImplementIDataErrorInfo is never read, whereas DevExpress adds IDataErrorInfo
                // when it is set.
                var tb = _module.DefineType(type.FullName + "_" + Types.Count, TypeAttributes.Public, type, new[] { typeof(INotifyPropertyChanged) });
                tb.DefineDefaultConstructor(MethodAttributes.Public);
                var ev = tb.DefineEvent("PropertyChanged", EventAttributes.None, typeof(PropertyChangedEventHandler));
                foreach (var (name, target) in new[] { ("add_PropertyChanged", nameof(Add)), ("remove_PropertyChanged", nameof(Remove)) })
                {
                    var m = tb.DefineMethod(name, MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.SpecialName | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Final,
                        typeof(void), new[] { typeof(PropertyChangedEventHandler) });
                    var il = m.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldarg_1); il.Emit(OpCodes.Call, typeof(ViewModelSource).GetMethod(target)); il.Emit(OpCodes.Ret);
                    if (name[0] == 'a') ev.SetAddOnMethod(m); else ev.SetRemoveOnMethod(m);
                    tb.DefineMethodOverride(m, typeof(INotifyPropertyChanged).GetMethod(name));
                }
                // Only virtual property setters are overridden; public methods get no generated
                // commands here, unlike DevExpress POCO view models, which create commands for
                // them.
                foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    var set = p.GetSetMethod();
                    if (set == null || !set.IsVirtual || set.IsFinal) continue;
                    var m = tb.DefineMethod(set.Name, MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.SpecialName | MethodAttributes.HideBySig, typeof(void), new[] { p.PropertyType });
                    var il = m.GetILGenerator();
                    // The value is stored and PropertyChanged raised on every set, even when the
                    // value is unchanged, and no OnXChanged method is called; DevExpress POCO
                    // setters raise only on a real change and call such methods.
                    il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldarg_1); il.Emit(OpCodes.Call, set);
                    il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldstr, p.Name); il.Emit(OpCodes.Call, typeof(ViewModelSource).GetMethod(nameof(Raise))); il.Emit(OpCodes.Ret);
                    tb.DefineMethodOverride(m, set);
                }
                return Types[type] = tb.CreateType();
            }
        }
    }
}

namespace DevExpress.Utils.MVVM
{
    /// <summary>Binds a view model property to a property of a control or component (both ways where the target tells of changes).</summary>
    public class BindingExpression
    {
        public Type ViewModelType { get; private set; }
        public string ViewModelMember { get; private set; }
        public object Target { get; private set; }
        public string TargetMember { get; private set; }
        public static BindingExpression CreatePropertyBinding(Type viewModelType, string viewModelMember, object target, string targetMember) =>
            new BindingExpression { ViewModelType = viewModelType, ViewModelMember = viewModelMember, Target = target, TargetMember = targetMember };

        internal void Apply(object vm)
        {
            var src = vm.GetType().GetProperty(ViewModelMember);
            var dst = TypeDescriptor.GetProperties(Target)[TargetMember];
            if (src == null || dst == null) return;
            bool busy = false;
            void Push()
            {
                if (busy) return;
                busy = true;
                try { var v = src.GetValue(vm); dst.SetValue(Target, v == null || dst.PropertyType.IsInstanceOfType(v) ? v : Convert.ChangeType(v, dst.PropertyType)); }
                finally { busy = false; }
            }
            if (vm is INotifyPropertyChanged n) n.PropertyChanged += (s, e) => { if (e.PropertyName == ViewModelMember) Push(); };
            if (src.CanWrite)
                dst.AddValueChanged(Target, (s, e) =>
                {
                    if (busy) return;
                    busy = true;
                    try { var v = dst.GetValue(Target); src.SetValue(vm, v == null || src.PropertyType.IsInstanceOfType(v) ? v : Convert.ChangeType(v, src.PropertyType)); }
                    finally { busy = false; }
                });
            Push();
        }
    }

    public class MVVMContextFluentAPI<TViewModel> where TViewModel : class
    {
        private readonly MVVMContext _context;
        internal MVVMContextFluentAPI(MVVMContext context) { _context = context; }
        public TViewModel ViewModel => _context.GetViewModel<TViewModel>();
    }

    /// <summary>Creates the view model of ViewModelType (as a POCO view model) and applies the binding expressions to it.</summary>
    public class MVVMContext : Component, ISupportInitialize
    {
        private object _vm;
        public MVVMContext(IContainer container) : this() { container?.Add(this); }
        public Type ViewModelType { get; set; }
        public ContainerControl ContainerControl { get; set; }
        private readonly HashSet<BindingExpression> _applied = new HashSet<BindingExpression>();
        public MVVMContext() { BindingExpressions.Changed += Apply; }
        public XtraEditors.Controls.NotifyList<BindingExpression> BindingExpressions { get; } = new XtraEditors.Controls.NotifyList<BindingExpression>();
        private void Apply() { if (_vm != null) foreach (var b in BindingExpressions.Where(_applied.Add)) b.Apply(_vm); }
        public void BeginInit() { }
        public void EndInit() { }
        public object ViewModel => _vm ?? (ViewModelType == null ? null : SetViewModel(Mvvm.POCO.ViewModelSource.Create(ViewModelType)));
        public TViewModel GetViewModel<TViewModel>() where TViewModel : class => ViewModel as TViewModel;
        public object SetViewModel(object vm)
        {
            _vm = vm;
            _applied.Clear();
            Apply();
            return vm;
        }
        public void SetViewModel(Type type, object vm) => SetViewModel(vm);
        public MVVMContextFluentAPI<TViewModel> OfType<TViewModel>() where TViewModel : class => new MVVMContextFluentAPI<TViewModel>(this);
    }
}
