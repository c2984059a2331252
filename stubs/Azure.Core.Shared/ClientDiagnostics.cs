// Stand-in for Azure.Core's ClientDiagnostics and DiagnosticScope, which Azure.Core keeps as
// internal shared source that no package ships: only the members this library calls. Compiled
// into the library by a link in its project file.
#nullable disable

using System;
using System.Diagnostics;

namespace Azure.Core.Pipeline
{
    /// <summary> Creates the tracing scopes of a client, from an ActivitySource named after its options' namespace. </summary>
    internal class ClientDiagnostics
    {
        private readonly ActivitySource _source;

        /// <summary> Initializes a new instance of ClientDiagnostics. </summary>
        /// <param name="options"> The client's options. </param>
        public ClientDiagnostics(ClientOptions options)
        {
            _source = new ActivitySource(options.GetType().Namespace);
        }

        /// <summary> Creates a scope named <paramref name="scopeName"/>; it traces nothing until started. </summary>
        public DiagnosticScope CreateScope(string scopeName) => new DiagnosticScope(_source, scopeName);
    }

    /// <summary> One traced operation: an Activity started by Start and stopped on disposal. </summary>
    internal sealed class DiagnosticScope : IDisposable
    {
        private readonly ActivitySource _source;
        private readonly string _name;
        private Activity _activity;

        internal DiagnosticScope(ActivitySource source, string name)
        {
            _source = source;
            _name = name;
        }

        /// <summary> Starts the Activity, where anything listens to the source. </summary>
        public void Start() => _activity = _source.StartActivity(_name, ActivityKind.Client);

        /// <summary> Marks the Activity as failed with <paramref name="exception"/>. </summary>
        public void Failed(Exception exception)
        {
            _activity?.SetStatus(ActivityStatusCode.Error, exception.Message);
            _activity?.AddException(exception);
        }

        /// <summary> Stops the Activity. </summary>
        public void Dispose() => _activity?.Dispose();
    }
}
