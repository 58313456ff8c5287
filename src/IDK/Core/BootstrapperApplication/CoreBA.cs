/*
 * Drives the install through the engine's phases. OnCreate keeps the command, and Run uses it to
 * build the contexts, set up the logger and stages, and start detection. Each completion handler
 * runs its stage and, on Success, starts the next phase: Detect leads to Plan, then Apply, then
 * Quit with Apply's status. A failing stage quits with its code, which stops the chain. Subclasses
 * swap in their own stages by overriding InitializeInstallStages.
 */
using IDK.Core.Context;
using IDK.Core.InstallStages;
using IDK.Core.ReturnCodes;
using WixToolset.BootstrapperApplicationApi;

namespace IDK.Core.BootstrapperApplication
{
    public class CoreBA : WixToolset.BootstrapperApplicationApi.BootstrapperApplication
    {
        protected DetectStage m_detectStage;
        protected PlanStage m_planStage;
        private IBootstrapperCommand m_bootstrapperCommand;

        protected override void OnCreate(CreateEventArgs args)
        {
            base.OnCreate(args);
            // Run reads this field, so OnCreate must come before Run.
            m_bootstrapperCommand = args.Command;
        }

        /// <summary>
        /// Overrides should call base, or BALogger never gets its engine.
        /// </summary>
        protected virtual void InitializeBAInterfaces(CoreBAContext coreBAContext)
        {
            BALogger.Instance.Initialize(coreBAContext.Engine);
        }

        /// <summary>
        /// Overrides must set both fields, because the completion handlers call Execute on them.
        /// </summary>
        protected virtual void InitializeInstallStages(InstallStageContext installStageContext)
        {
            m_detectStage = new DetectStage(installStageContext);
            m_planStage = new PlanStage(installStageContext);
        }

        protected override void Run()
        {
            InitializeBAInterfaces(new CoreBAContext { Engine = engine, BootstrapperCommand = m_bootstrapperCommand });
            InitializeInstallStages(new InstallStageContext
            {
                BootstrapperCommand = m_bootstrapperCommand,
                BurnVariableProvider = new BurnVariableProvider(engine),
                CoreBACommand = new CoreBACommand(m_bootstrapperCommand.CommandLine)
            });

            // Only starts the chain; the next steps happen in OnDetectComplete and the handlers
            // after it.
            engine.Detect();
        }

        protected override void OnDetectComplete(DetectCompleteEventArgs args)
        {
            if (ExecuteStage(m_detectStage))
            {
                engine.Plan(m_bootstrapperCommand.Action);
            }
        }

        protected override void OnPlanComplete(PlanCompleteEventArgs args)
        {
            if (ExecuteStage(m_planStage))
            {
                engine.Apply(System.IntPtr.Zero);
            }
        }

        protected override void OnApplyComplete(ApplyCompleteEventArgs args)
        {
            engine.Quit(args.Status);
        }

        /// <summary>
        /// A failing code such as MachineValidationFailed calls Quit(1) and returns false, so the
        /// caller does not start the next phase.
        /// </summary>
        private bool ExecuteStage(InstallStage installStage)
        {
            BAReturnCode ret = installStage.Execute();
            if (ret != BAReturnCode.Success)
            {
                engine.Quit((int)ret);
            }

            return ret == BAReturnCode.Success;
        }
    }
}
