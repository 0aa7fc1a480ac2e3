/*
 * Declares the enumerations for how a session starts, serial or parallel script runs, each
 * script's execution status, how execution reacts to errors and a project's state.
 */
namespace SelsaRen.Propagate.Core.Enums
{
    /// <summary>
    /// Propagate conection startup type
    /// </summary>
    public enum StartType
    {
        None,
        NewProject,
        LastProject
    }

    /// <summary>
    /// Script execution type
    /// </summary>
    public enum ScriptExecutionParallelType
    {
        Serial,
        Parallel
    }

    public enum  ScriptExecutionStatus
    {
        Pending,
        Executing,
        Failed, 
        Succeeded,
        Skipped,
        Canceled
    }

    public enum ScriptExecuteErrorHandlingType
    {
        ContinueExecuting,
        SkipScript,
        StopExecutingDatabase,
        StopExecuting
    }

    public enum ProjectState
    {
        /// <summary>
        /// None is 0, the default of an unset ProjectState field.
        /// </summary>
        None,
        New,
        Modified,
        Opened
    }
}
