/*
 * Tests two TIUtils text helpers. DeZip is checked by gzip-packing a small XML string and
 * expecting the same text back. AddAdditionalErrorText is checked to add a closing period only
 * when one is missing, and to append hint sentences for the known consistency error.
 */
using RALNOTOR.ServiceClasses;
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

namespace RALNOTOR.Tests
{
    public class CardDataTests
    {
        [Fact]
        public void DeZipUnpacksGzipData()
        {
            string xml = "<?xml version=\"1.0\"?><UC_PersoenlicheVersichertendatenXML><Nachname>Mustermann</Nachname></UC_PersoenlicheVersichertendatenXML>";
            MemoryStream packed = new MemoryStream();
            // The using block disposes the GZipStream before ToArray, which writes out the gzip
            // trailer; a MemoryStream still allows ToArray after it is closed.
            using (GZipStream zip = new GZipStream(packed, CompressionMode.Compress))
            {
                byte[] bytes = Encoding.ASCII.GetBytes(xml);
                zip.Write(bytes, 0, bytes.Length);
            }

            Assert.Equal(xml, TIUtils.DeZip(packed.ToArray()));
        }

        [Fact]
        public void AdditionalErrorTextAddsHintsAndEndsWithPeriod()
        {
            Assert.Equal("ERROR^Keine Kartendaten vorhanden.", TIUtils.AddAdditionalErrorText("ERROR^Keine Kartendaten vorhanden"));
            // A message that already ends with a period comes back unchanged, with no second
            // period.
            Assert.Equal("ERROR^Fehler.", TIUtils.AddAdditionalErrorText("ERROR^Fehler."));
            Assert.Equal("ERROR^Daten nicht konsistent, kein Prüfungsnachweis auf der eGK vorhanden" +
                         ". Eine Online-Prüfung der eGK ist notwendig." +
                         ". Möglicherweise wurde die Online-Aktualisierung abgebrochen. Bitte wiederholen Sie die Online-Aktualisierung.",
                TIUtils.AddAdditionalErrorText("ERROR^Daten nicht konsistent, kein Prüfungsnachweis auf der eGK vorhanden"));
        }
    }
}
