// Stands in for Runspace.CreatePipeline(), Pipeline, PipelineReader<T>, PipelineWriter, PipelineStateInfo and
// PipelineStateEventArgs of System.Management.Automation, which PowerShellStandard.Library 5.1.1 lacks. Only the
// members the code calls; each pipeline hands on to the package's own PowerShell.Create() on the given runspace.
using System.Collections;
using System.Collections.ObjectModel;

namespace System.Management.Automation.Runspaces
{
    public static class RunspacePipelineExtensions
    {
        public static Pipeline CreatePipeline(this Runspace runspace)
        {
            return new Pipeline(runspace);
        }
    }

    public sealed class Pipeline : IDisposable
    {
        private readonly PowerShell _shell;
        private readonly PSDataCollection<PSObject> _input = new PSDataCollection<PSObject>();
        private readonly PSDataCollection<PSObject> _output = new PSDataCollection<PSObject>();

        internal Pipeline(Runspace runspace)
        {
            _shell = PowerShell.Create();
            _shell.Runspace = runspace;
            Input = new PipelineWriter(_input);
            Output = new PipelineReader<PSObject>(_output);
            Error = new PipelineReader<object>(_shell.Streams.Error);
            _output.DataAdded += (s, e) => Output.OnDataReady();
            _shell.Streams.Error.DataAdded += (s, e) => Error.OnDataReady();
            _shell.InvocationStateChanged += (s, e) =>
            {
                var handler = StateChanged;
                if (handler != null)
                {
                    var state = (PipelineState)Enum.Parse(typeof(PipelineState), e.InvocationStateInfo.State.ToString());
                    handler(this, new PipelineStateEventArgs(new PipelineStateInfo(state, e.InvocationStateInfo.Reason)));
                }
            };
        }

        public CommandCollection Commands
        {
            get { return _shell.Commands.Commands; }
        }

        public PipelineWriter Input { get; private set; }

        public PipelineReader<PSObject> Output { get; private set; }

        public PipelineReader<object> Error { get; private set; }

        public event EventHandler<PipelineStateEventArgs> StateChanged;

        public Collection<PSObject> Invoke()
        {
            return _shell.Invoke();
        }

        public void InvokeAsync()
        {
            _shell.BeginInvoke(_input, _output);
        }

        public void StopAsync()
        {
            _shell.BeginStop(null, null);
        }

        public void Dispose()
        {
            _shell.Dispose();
        }
    }

    public sealed class PipelineReader<T>
    {
        private readonly IList _items;
        private int _read;

        internal PipelineReader(IList items)
        {
            _items = items;
        }

        public event EventHandler DataReady;

        /// <summary>Items written and not read yet.</summary>
        public int Count
        {
            get { lock (_items.SyncRoot) return _items.Count - _read; }
        }

        /// <summary>The next unread item, or default(T) when none is waiting.</summary>
        public T Read()
        {
            lock (_items.SyncRoot)
            {
                // Returns default(T) at once when nothing is waiting, while the library's
                // PipelineReader.Read blocks until an item arrives or the pipeline closes.
                return _read < _items.Count ? (T)_items[_read++] : default(T);
            }
        }

        public Collection<T> Read(int count)
        {
            var result = new Collection<T>();
            lock (_items.SyncRoot)
            {
                // Takes only the items already written, while the library's Read(count) waits for
                // count items or for the end of the pipeline.
                while (count-- > 0 && _read < _items.Count)
                {
                    result.Add((T)_items[_read++]);
                }
            }
            return result;
        }

        internal void OnDataReady()
        {
            var handler = DataReady;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Has only Close, unlike the library's PipelineWriter, which can also write objects, so a
    /// pipeline here gets no input through its writer.
    /// </summary>
    public sealed class PipelineWriter
    {
        private readonly PSDataCollection<PSObject> _input;

        internal PipelineWriter(PSDataCollection<PSObject> input)
        {
            _input = input;
        }

        /// <summary>No more input: the pipeline runs on without waiting for it.</summary>
        public void Close()
        {
            _input.Complete();
        }
    }

    public sealed class PipelineStateInfo
    {
        public PipelineStateInfo(PipelineState state, Exception reason)
        {
            State = state;
            Reason = reason;
        }

        public PipelineState State { get; private set; }

        public Exception Reason { get; private set; }
    }

    public sealed class PipelineStateEventArgs : EventArgs
    {
        public PipelineStateEventArgs(PipelineStateInfo pipelineStateInfo)
        {
            PipelineStateInfo = pipelineStateInfo;
        }

        public PipelineStateInfo PipelineStateInfo { get; private set; }
    }
}
