/*
 * Reads two label strings from the Labels class: one plain text, and one format string that must
 * hold a {0} placeholder.
 */
using HIFIS.ENUMS.Labels;
using Xunit;

namespace HIFIS.Tests
{
    public class LabelsTests
    {
        [Fact]
        public void LabelsAreReadFromTheEmbeddedResource()
        {
            Assert.Equal("Generating stay data", Labels.ExportProg_GeneratingStayData);
            Assert.Contains("{0}", Labels.PiTExport_ErrorBuildingCSV_Specific);
        }
    }
}
