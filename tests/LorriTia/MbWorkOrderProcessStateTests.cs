/*
 * Checks the two-way translation between the work-order process-state enum and its stored text.
 * Every enum value must survive a round trip, including with a leading space and in lower case.
 * Several enum names share one stored name, and null or unrecognised text maps to fixed states.
 */
using System;
using RenneTro.ProcessOrganizer.LorriTia;
using Xunit;
using State = RenneTro.ProcessOrganizer.LorriTia.MbWorkOrderProcessState.ProcessState;

namespace RenneTro.ProcessOrganizer.Tests.LorriTia
{
    public class MbWorkOrderProcessStateTests
    {
        [Fact]
        public void EveryStateReadsBackFromItsStoredName()
        {
            foreach (State state in Enum.GetValues(typeof(State)))
            {
                var name = MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(state);
                Assert.Equal(state, MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(name));
                // The reader trims the text and ignores case, so padded lower-case text still maps
                // back to the same state.
                Assert.Equal(state, MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(" " + name.ToLowerInvariant()));
            }
        }

        [Fact]
        public void NamesOfOneStateShareItsStoredName()
        {
            Assert.Equal("FIELD", MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(State.StatusInField));
            Assert.Equal("COMPLETE", MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(State.Completed));
            Assert.Equal("INVOICED", MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(State.Invoice));
            // New and Open are the same underlying value, so they are two names for one state.
            Assert.Equal(State.New, State.Open);
            Assert.NotEqual(State.Invoicing, State.Invoiced);
        }

        [Fact]
        public void MissingNameIsNewAndUnknownNameIsUnknownStatus()
        {
            // A null name reads as New, while text that matches no state gives UnknownStatus,
            // which is a different value from Init.
            Assert.Equal(State.New, MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(null));
            Assert.Equal(State.UnknownStatus, MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState("SHIPPED"));
            Assert.NotEqual(State.UnknownStatus, State.Init);
        }
    }
}
