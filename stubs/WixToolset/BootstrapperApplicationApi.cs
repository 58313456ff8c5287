// Stand-in for the WiX bootstrapper API and the burn engine, a host program not available here.
using System;
using System.Collections.Generic;
using System.IO;

namespace WixToolset.BootstrapperApplicationApi
{
    public enum LaunchAction { Install, Layout }
    public enum LogLevel { Standard }

    public interface IEngine
    {
        void Detect();
        void Plan(LaunchAction action);
        void Apply(IntPtr hwndParent);
        void Quit(int exitCode);
        void Log(LogLevel level, string message);
        string GetVariableString(string name);
    }

    public interface IBootstrapperCommand
    {
        LaunchAction Action { get; }
        string CommandLine { get; }
        string LayoutDirectory { get; }
        string BootstrapperWorkingFolder { get; }
    }

    public class CreateEventArgs : EventArgs { public IEngine Engine; public IBootstrapperCommand Command; }
    public class DetectCompleteEventArgs : EventArgs { }
    public class PlanCompleteEventArgs : EventArgs { }
    public class ApplyCompleteEventArgs : EventArgs { public int Status; }

    public abstract class BootstrapperApplication : IEngine, IBootstrapperCommand
    {
        protected IEngine engine;
        private Dictionary<string, string> m_variables = new();
        private string m_commandLine, m_layoutDirectory;

        protected abstract void Run();

        protected virtual void OnCreate(CreateEventArgs args) { engine = args.Engine; }
        protected virtual void OnDetectComplete(DetectCompleteEventArgs args) { }
        protected virtual void OnPlanComplete(PlanCompleteEventArgs args) { }
        protected virtual void OnApplyComplete(ApplyCompleteEventArgs args) { }

        internal void Start(string[] args)
        {
            int layout = Array.IndexOf(args, "/layout");
            int log = Array.IndexOf(args, "/log");
            m_commandLine = string.Join(" ", args);
            m_layoutDirectory = layout < 0 ? null : Path.GetFullPath(args[layout + 1]);
            m_variables["WixBundleLog"] = Path.GetFullPath(log < 0 ? "Setup.log" : args[log + 1]);
            m_variables["WixBundleOriginalSourceFolder"] = Directory.GetCurrentDirectory();

            OnCreate(new CreateEventArgs { Engine = this, Command = this });
            Run();
        }

        /// <summary>
        /// Calls OnDetectComplete at once without detecting anything; the real engine detects first
        /// and reports asynchronously.
        /// </summary>
        void IEngine.Detect() { OnDetectComplete(new DetectCompleteEventArgs()); }
        /// <summary>
        /// Ignores the action and plans nothing, unlike the real engine.
        /// </summary>
        void IEngine.Plan(LaunchAction action) { OnPlanComplete(new PlanCompleteEventArgs()); }
        /// <summary>
        /// Installs nothing and reports status 0, while the real Apply executes the plan.
        /// </summary>
        void IEngine.Apply(IntPtr hwndParent) { OnApplyComplete(new ApplyCompleteEventArgs()); }
        /// <summary>
        /// Only sets the exit code; the real Quit shuts the engine down.
        /// </summary>
        void IEngine.Quit(int exitCode) { Environment.ExitCode = exitCode; }
        string IEngine.GetVariableString(string name) { return m_variables[name]; }

        void IEngine.Log(LogLevel level, string message)
        {
            Console.WriteLine(message);
            File.AppendAllText(m_variables["WixBundleLog"], message + "\n");
        }

        LaunchAction IBootstrapperCommand.Action => m_layoutDirectory == null ? LaunchAction.Install : LaunchAction.Layout;
        string IBootstrapperCommand.CommandLine => m_commandLine;
        string IBootstrapperCommand.LayoutDirectory => m_layoutDirectory;
        string IBootstrapperCommand.BootstrapperWorkingFolder => AppContext.BaseDirectory;
    }

    public static class ManagedBootstrapperApplication
    {
        public static void Run(BootstrapperApplication ba) { ba.Start(Environment.GetCommandLineArgs()[1..]); }
    }
}
