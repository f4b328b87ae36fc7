/*
 * Checks that pipe reads are split into commands at the separator, with a trailing partial command
 * kept back until a later read completes it.
 */
using RALNOTOR.ServiceClasses;
using System;
using System.Collections.Generic;
using Xunit;

namespace RALNOTOR.Tests
{
    public class PipeFramingTests
    {
        /// <summary>
        /// Commands are framed by this three-character sequence built from two pipes around
        /// character 169.
        /// </summary>
        private static readonly string Separator = "|" + Convert.ToChar(169) + "|";

        [Fact]
        public void SplitsCommandsAndKeepsUnterminatedRestForNextRead()
        {
            // Same loop as PipeServer.CommandInThread: a read is appended, then commands are split off.
            string pending = "";
            var received = new List<string>();
            foreach (string read in new[] { "INIT^a^b" + Separator + "CARD", "DATA" + Separator + "SHOW^TR", "UE" })
            {
                pending += read;
                string command = TIUtils.ExtractNextPipeCommand(pending, out pending);
                // An empty result means no complete command is left in pending.
                while (command != "")
                {
                    received.Add(command);
                    command = TIUtils.ExtractNextPipeCommand(pending, out pending);
                }
            }

            Assert.Equal(new[] { "INIT^a^b", "CARDDATA" }, received);
            // "SHOW^TR" plus "UE" forms "SHOW^TRUE", but with no separator after it, it stays
            // pending.
            Assert.Equal("SHOW^TRUE", pending);
        }
    }
}
