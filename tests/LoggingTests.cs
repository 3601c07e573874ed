using Xunit;

namespace Tests
{
    public class LoggingTests
    {
        [Fact]
        public void Placeholder() { Assert.Equal(",", Logging.CSV.DEFAULT_CSV_DELIMITER); }
    }
}
