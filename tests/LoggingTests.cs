/*
 * Checks the CSV stream and the application log. Rows written with a ';' separator are read
 * forward and backward and found by bisection, and an error logged through Logging ends up in its
 * log file.
 */
using System;
using System.Data;
using System.IO;
using Xunit;
using static Logging.CSV;

namespace Tests
{
    public class LoggingTests
    {
        [Fact]
        public void CsvRowsAreWrittenReadBothWaysAndFoundByBisection()
        {
            string path = Path.GetTempFileName();
            CSVStream writer = new CSVStream(";");
            writer.Create(path, new[] { "TimeStamp", "40001" }, new[] { "Test data" });
            for (int i = 1; i <= 3; i++)
            {
                DataRow row = writer.GetNewCSVRow();
                row["TimeStamp"] = (i * 10).ToString();
                // the last row is the longest, so that the first middle of the bisection falls in it
                row["40001"] = i < 3 ? (object)(ushort)(100 + i) : "103" + new string(' ', 40);
                writer.WriteCSVRow(row);
            }
            writer.Close();
            // The file starts with the comment line marked by #, then the quoted header, with each
            // field quoted and followed by the separator.
            Assert.StartsWith("#Test data\r\n\"TimeStamp\";\"40001\";\r\n\"10\";\"101\";\r\n", File.ReadAllText(path));

            CSVStream reader = new CSVStream(";");
            reader.Open(File.OpenRead(path));
            Assert.Equal("101", reader.ReadNextCSVRow()["40001"]);
            Assert.Equal("102", reader.ReadNextCSVRow()["40001"]);
            // Reading back first returns the row just read (102), then 101, and null before the
            // first row.
            Assert.Equal("102", reader.ReadPreviousCSVRow()["40001"]);
            Assert.Equal("101", reader.ReadPreviousCSVRow()["40001"]);
            Assert.Null(reader.ReadPreviousCSVRow());

            // target 25 lies between the rows 20 and 30: the stream is left on row 20
            reader.SeekFindCSV((previous, next) =>
                25 > int.Parse((string)next["TimeStamp"]) ? 1 : 25 < int.Parse((string)previous["TimeStamp"]) ? -1 : 0);
            Assert.Equal("102", reader.ReadNextCSVRow()["40001"]);
            Assert.StartsWith("103", (string)reader.ReadNextCSVRow()["40001"]);
            Assert.Null(reader.ReadNextCSVRow());

            // a target before the first row stays on the first row, one after the last on the last
            reader.SeekFindCSV((previous, next) => -1);
            Assert.Equal("101", reader.ReadNextCSVRow()["40001"]);
            reader.SeekFindCSV((previous, next) => 1);
            Assert.StartsWith("103", (string)reader.ReadNextCSVRow()["40001"]);
            // target 20 is the row before the last one
            reader.SeekFindCSV((previous, next) =>
                20 >= int.Parse((string)next["TimeStamp"]) ? 1 : 20 < int.Parse((string)previous["TimeStamp"]) ? -1 : 0);
            Assert.Equal("102", reader.ReadNextCSVRow()["40001"]);
            reader.Close();
        }

        [Fact]
        public void LoggedErrorLandsInTheLogFile()
        {
            string message = "compressor link lost " + Guid.NewGuid();
            Logging.Logging.Error(message, new InvalidOperationException("no reply"));
            // The first Error call is enough to initialize logging.
            Assert.True(Logging.Logging.IsInitialized);
            string text;
            // ReadWrite sharing lets the file open while the logger may still hold it.
            using (var log = new StreamReader(new FileStream(Path.Combine(Logging.Logging.ApplicationLogsPath, "CompressorService.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                text = log.ReadToEnd();
            Assert.Contains("ERROR", text);
            Assert.Contains(message, text);
            Assert.Contains("no reply", text);
        }
    }
}
