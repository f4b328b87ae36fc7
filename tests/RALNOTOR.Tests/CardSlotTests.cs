/*
 * Tests how GetSlotIdViaCardType turns a card type, the reported slot and an own-terminal flag
 * into the slot text. SMC-B keeps slot 1 or 2 only in its own terminal and becomes 3 otherwise.
 * HBA becomes 0 outside its own terminal. EGK keeps its slot.
 */
using RALNOTOR.ServiceClasses;
using RALNOTOR.VellaliaEventService;
using Xunit;

namespace RALNOTOR.Tests
{
    public class CardSlotTests
    {
        [Fact]
        public void SmcbKeepsSlotOneOrTwoInOwnTerminalAndIsThreeOtherwise()
        {
            // CHECKCARDSTATES passes the proxy enum's name, the CARD events the schema text.
            Assert.Equal("1", TIUtils.GetSlotIdViaCardType(CardTypeType.SMCB.ToString(), "1", true));
            // Both the enum name and the hyphenated "SMC-B" form are accepted for the same card.
            Assert.Equal("2", TIUtils.GetSlotIdViaCardType("SMC-B", "2", true));
            // Slot 4 falls outside 1–2, so even in its own terminal the result is 3.
            Assert.Equal("3", TIUtils.GetSlotIdViaCardType("SMC-B", "4", true));
            Assert.Equal("3", TIUtils.GetSlotIdViaCardType("SMC-B", "1", false));
        }

        [Fact]
        public void HbaKeepsSlotInOwnTerminalAndIsZeroInAnother()
        {
            Assert.Equal("4", TIUtils.GetSlotIdViaCardType(CardTypeType.HBAqSig.ToString(), "4", true));
            Assert.Equal("0", TIUtils.GetSlotIdViaCardType("HBA", "4", false));
        }

        [Fact]
        public void EgkKeepsSlotAndNonNumericSlotBecomesZero()
        {
            Assert.Equal("2", TIUtils.GetSlotIdViaCardType(CardTypeType.EGK.ToString(), "2", false));
            // An empty slot string cannot be parsed as a number and maps to "0".
            Assert.Equal("0", TIUtils.GetSlotIdViaCardType("EGK", "", true));
        }
    }
}
