// Stand-in for SharpRaven (the Sentry client): no error-reporting service is reached; each captured
// event is appended to %LOCALAPPDATA%\SharpRaven\events.log.
using System;
using System.IO;
using SharpRaven.Data;

namespace SharpRaven.Data
{
    public enum ErrorLevel { Fatal, Error, Warning, Info, Debug }

    public class SentryEvent
    {
        public SentryEvent(string message) { Message = message; }
        public string Message { get; }
        public ErrorLevel Level { get; set; } = ErrorLevel.Error;
    }
}

namespace SharpRaven
{
    public class RavenClient
    {
        public RavenClient(string dsn) { Dsn = dsn; }
        public string Dsn { get; }
        public string Environment { get; set; }

        public static string EventLogPath => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "SharpRaven", "events.log");

        public string Capture(SentryEvent sentryEvent)
        {
            string id = Guid.NewGuid().ToString("N");
            // A failed write throws from here, while SharpRaven's client catches send errors and
            // returns null.
            Directory.CreateDirectory(Path.GetDirectoryName(EventLogPath));
            File.AppendAllText(EventLogPath, $"{DateTime.Now:O} [{sentryEvent.Level}] [{Environment}] {id} {sentryEvent.Message}{System.Environment.NewLine}");
            return id;
        }
    }
}
