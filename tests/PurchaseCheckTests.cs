/*
 * Runs the game's host inside the test process with the console redirected, and has the store
 * answer purchases as paid. The receipt check still refuses the purchase, so the log reports it
 * and the new profile's 1000 cash stays as it was.
 */
using System;
using System.IO;
using CarParkingGame.Example;
using CarParkingGame.Game;
using UnityEngine.Purchasing;
using Xunit;

namespace CarParkingGame.Tests
{
    [Collection("engine")]
    public class PurchaseCheckTests
    {
        /// <summary>The one game run in this process: a paid answer from the store still meets the receipt check.</summary>
        [Fact]
        public void PaidPurchaseIsRefusedByTheReceiptCheck()
        {
            var dir = Path.Combine(Path.GetTempPath(), "cpg-paid-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The variable is set for the whole process before Host.Start, so the profile is
            // written to a fresh folder.
            Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dir);
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Host.Start(new string[0]);
                StandInStore.PayPurchases = true;
                foreach (var line in (GameRun.ToMainMenu + "click ToolbarCurrencyWidget ActionOpenStore;wait 2;click StoreWindow _getCurrency1;wait 1;click Cash1 OnPointerClick;wait 2").Split(';'))
                    Host.Execute(line);
            }
            finally
            {
                // Paid answers and the console are put back even when the test fails, since other
                // tests in the engine collection share them.
                StandInStore.PayPurchases = false;
                Console.SetOut(console);
            }
            Assert.Contains("Invalid receipt, not unlocking content", output.ToString());
            Assert.Equal(1000UL, GameConfig.Instance.Profile.Inventory.Currency1);
        }
    }
}
