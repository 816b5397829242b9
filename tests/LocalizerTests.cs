/*
 * Calls the static Localizer and PluralRules directly in this process, so these tests share
 * language state with every other test in the engine collection. Each test that switches the
 * language puts English back in a finally block.
 */
using CarParkingGame.UiSolution.Localization;
using Xunit;

namespace CarParkingGame.Tests
{
    [Collection("engine")]
    public class LocalizerTests
    {
        [Fact]
        public void TranslatePicksTheTableOfTheLanguageSet()
        {
            var changed = 0;
            System.Action count = () => changed++;
            Localizer.LanguageChanged += count;
            try
            {
                Localizer.SetLanguage(Codes.PL);
                Assert.Equal("Tak", Localizer.Translate("yes"));
                Localizer.SetLanguage(Codes.DE);
                Assert.Equal("Ja", Localizer.Translate("yes"));
                // Each SetLanguage call raises LanguageChanged once, giving 2 for the Polish
                // switch and the German switch.
                Assert.Equal(2, changed);
            }
            finally
            {
                Localizer.LanguageChanged -= count;
                // English is restored and the handler removed even when an assertion fails, so
                // later tests see neither the changed language nor this counter.
                Localizer.SetLanguage(Codes.EN);
            }
            Assert.Equal("Yes", Localizer.Translate("yes"));
            // An unknown code comes back unchanged.
            Assert.Equal("no_such_code", Localizer.Translate("no_such_code"));
        }

        [Fact]
        public void PluralFormFollowsTheLanguagesRule()
        {
            Assert.Equal(Quantity.one, PluralRules.GetQuantityByRule(Codes.PL, 1));
            Assert.Equal(Quantity.few, PluralRules.GetQuantityByRule(Codes.PL, 3));
            Assert.Equal(Quantity.many, PluralRules.GetQuantityByRule(Codes.PL, 5));
            // 12 ends in 2 yet falls in many, because the Polish rule keeps the teens out of few.
            Assert.Equal(Quantity.many, PluralRules.GetQuantityByRule(Codes.PL, 12));
            // A fraction such as 1.5 takes other, whatever its whole part.
            Assert.Equal(Quantity.other, PluralRules.GetQuantityByRule(Codes.PL, 1.5f));
            Localizer.SetLanguage(Codes.PL);
            try
            {
                // No table holds a plural entry for "yes": the plain form stands for every quantity.
                Assert.Equal("Tak", Localizer.Translate("yes", 3));
            }
            finally
            {
                Localizer.SetLanguage(Codes.EN);
            }
        }
    }
}
