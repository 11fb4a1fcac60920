namespace BelneTia.Core
{
    public partial class Processor
    {
        /// <summary>
        /// Runs the action jobs; false for a type this processor does not run.
        /// </summary>
        private bool RunAction()
        {
            switch (ActionType)
            {
                case ProcessorActionTypes.DataAnalysis: return DataAnalysis();
                case ProcessorActionTypes.TextMining: return TextMining();
            }

            // TODO(section E)
            return false;
        }
    }
}
