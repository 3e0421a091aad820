/*
 * Wraps the call to Main.StartBW8Client so that BWRunningState reads true while that call runs.
 */
namespace FunctionDll
{
    /// <summary>
    /// 一键求助：启动远程协助客户端
    /// </summary>
    public class FunDLL
    {
        /// <summary>
        /// 远程协助客户端是否正在启动
        /// </summary>
        public bool BWRunningState { get; private set; }

        public void StartBW8()
        {
            BWRunningState = true;
            try
            {
                EVLALIO.GalviVan.Main.StartBW8Client();
            }
            finally
            {
                // Reset in finally, so a thrown exception still clears the flag before it
                // propagates.
                BWRunningState = false;
            }
        }
    }
}
