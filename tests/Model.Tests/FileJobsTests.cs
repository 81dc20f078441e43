using Xunit;

namespace Model.Tests
{
    /// <summary>
    /// The device window's file jobs (FileJobs), each run in the model's load context
    /// </summary>
    public class FileJobsTests
    {
        [Fact]
        public void NewFileOpensAsSaved() => ModelContext.Run(nameof(FileJobs.NewFileOpensAsSaved));

        [Fact]
        public void DefaultSettingsGiveNewFile() => ModelContext.Run(nameof(FileJobs.DefaultSettingsGiveNewFile));

        [Fact]
        public void EquationErrorIsReported() => ModelContext.Run(nameof(FileJobs.EquationErrorIsReported));

        [Fact]
        public void CommaOutsideFunctionIsReported() => ModelContext.Run(nameof(FileJobs.CommaOutsideFunctionIsReported));

        [Fact]
        public void TwoLineLedLabelSurvivesSave() => ModelContext.Run(nameof(FileJobs.TwoLineLedLabelSurvivesSave));

        [Fact]
        public void ClearedMessageSetAgainSurvivesSave() => ModelContext.Run(nameof(FileJobs.ClearedMessageSetAgainSurvivesSave));

        [Fact]
        public void SharedMessageLineKeepsOtherText() => ModelContext.Run(nameof(FileJobs.SharedMessageLineKeepsOtherText));

        [Fact]
        public void PowerTableForDefaultBoards() => ModelContext.Run(nameof(FileJobs.PowerTableForDefaultBoards));

        [Fact]
        public void IsolationTableForCurrentBoardFirst() => ModelContext.Run(nameof(FileJobs.IsolationTableForCurrentBoardFirst));

        [Fact]
        public void ConfirmationBy59NFollowsItsBus() => ModelContext.Run(nameof(FileJobs.ConfirmationBy59NFollowsItsBus));
    }
}
