/*
 * Drives the console program end to end: each test feeds a script of typed lines to the program's
 * Main through a redirected console, then searches or counts messages in the captured output. Run
 * loads the GestionBDE_AP6 assembly by name, sets French culture and invokes the non-public static
 * Main. Count measures how often a message appears. Every script ends with the Q answers that
 * leave each open submenu and then the main menu.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Xunit;

namespace GestionBDE_AP6.Tests
{
    // Console is global, so every test stays in this one class and runs one at a time.
    public class ProgramTests
    {
        // Runs the program's own Main on the typed lines, under French settings, and returns what it printed.
        static string Run(params string[] lines)
        {
            // Main is looked up by name as a non-public static method, so renaming it or making it
            // public leaves this MethodInfo null and breaks every test.
            MethodInfo main = Assembly.Load("GestionBDE_AP6").GetType("GestionBDE_AP6.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            StringWriter output = new StringWriter();
            // The culture is set before Main runs, so prices such as 12,50 are read with a decimal
            // comma; the setting also stays in place for later tests on this thread.
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            // Every line gets a trailing newline, the last one included, and each "" entry is a
            // bare Enter press.
            Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
            Console.SetOut(output);
            main.Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        static int Count(string output, string text)
        {
            // Splitting yields one more piece than there are matches: "a x b x" split on "x" gives
            // three pieces, so the count is 2.
            return output.Split(text).Length - 1;
        }

        [Fact]
        public void MainMenu_ReadsAnyCase_AndAsksAgainForAnythingElse()
        {
            // Lowercase ap opens the add menu, while the blank line and x each bring back the
            // retry prompt once, hence 2.
            string output = Run("ap", "Q", "", "x", "Q");

            Assert.Equal(2, Count(output, "Veuillez taper soit AP pour ajouter un produit"));
            Assert.Contains("Ajout de stocks", output);
        }

        [Fact]
        public void AddStock_PrintsEachCountAndTheTotalOfAllThree()
        {
            string output = Run("AP", "S", "12", "", "M", "5", "", "P", "3", "", "Q", "Q");

            Assert.Contains("Il y a maintenant 12 sweats !", output);
            Assert.Contains("Il y a maintenant 5 mugs !", output);
            Assert.Contains("Il y a maintenant 3 polos !", output);
            Assert.Contains("Total des produits mis en stock : 17", output);
            // Totals add up across products: 12 + 5 = 17 after the mugs, and 17 + 3 = 20 after the
            // polos.
            Assert.Contains("Total des produits mis en stock : 20", output);
        }

        [Fact]
        public void AddStock_AsksAgainForBadOrNonNumericQuantityOrLetter_AndRefusesWhileStockRemains()
        {
            string output = Run("AP", "S", "abc", "1", "", "M", "0", "", "1", "", "P", "0", "1", "",
                "S", "", "M", "", "P", "", "X", "Q", "Q");

            // The retries come from abc, the mug 0 and the blank after it, and the polo 0; with
            // all three products then in stock, S, M and P are each refused.
            Assert.Equal(4, Count(output, "Veuillez entrer une quantité supérieure à 0 :"));
            Assert.Equal(3, Count(output, "Vous ne pouvez pas ajouter de produits, il reste du stock."));
            Assert.Equal(1, Count(output, "Option invalide."));
            Assert.Contains("Total des produits mis en stock : 3", output);
        }

        [Fact]
        public void Sell_PrintsTheSummary_AndSellingAllAllowsARestock()
        {
            string output = Run("AP", "S", "3", "", "M", "4", "", "P", "2", "", "Q",
                "VP", "S", "3", "12,50", "", "M", "4", "6,25", "", "P", "2", "10", "", "Q",
                "AP", "S", "7", "", "Q", "Q");

            Assert.Contains("Quantité vendue : 3\nPrix unitaire : 12,50 euros\nTotal de la vente : 37,50 euros\nStock restant : 0", output);
            Assert.Contains("Total de la vente : 25,00 euros", output);
            // 2 × 10 prints as 20 with no decimals, unlike 3 × 12,50 = 37,50 and 4 × 6,25 = 25,00.
            Assert.Contains("Total de la vente : 20 euros", output);
            Assert.Equal(3, Count(output, "Stock restant : 0"));
            Assert.Contains("Il y a maintenant 7 sweats !", output);
        }

        [Fact]
        public void Sell_RefusesEmptyStockOrTooLargeQuantity_AndAsksAgainForBadOrNonNumericQuantityOrPrice()
        {
            string output = Run("VP", "S", "", "M", "", "P", "", "X", "Q",
                "AP", "S", "5", "", "M", "5", "", "P", "5", "", "Q",
                "VP", "S", "x", "6", "", "M", "0", "", "6", "", "P", "0", "6", "",
                "S", "1", "12.50", "2", "", "M", "1", "0", "abc", "2", "", "P", "1", "0", "2", "", "Q", "Q");

            Assert.Contains("Impossible de vendre, il ne reste actuellement aucun sweat !", output);
            Assert.Contains("Impossible de vendre, rupture de stock complète sur les mugs !", output);
            Assert.Contains("Impossible de vendre, rupture de stock complète sur les polos !", output);
            Assert.Equal(1, Count(output, "Option invalide."));
            // The retries come from x, the mug 0, the blank after it, and the polo 0.
            Assert.Equal(4, Count(output, "Veuillez saisir une quantité supérieure à 0 :"));
            // A quantity of 6 against a stock of 5 is refused once for each product.
            Assert.Equal(3, Count(output, "La quantité demandée est trop grande, il ne reste actuellement que 5."));
            Assert.Equal(3, Count(output, "Veuillez saisir le prix unitaire : "));
            // The rejected prices are 12.50, 0, abc and 0.
            Assert.Equal(4, Count(output, "Veuillez saisir un prix supérieur à 0 :"));
            // Each product sells 1 of its 5, which leaves 4.
            Assert.Equal(3, Count(output, "Stock restant : 4"));
        }

        [Fact]
        public void Leaving_QInASubmenuReturnsToTheMainMenu_QInTheMainMenuEnds()
        {
            string output = Run("AP", "Q", "VP", "Q", "Q");

            Assert.Equal(2, Count(output, "Retour au menu principal."));
            // The banner appears at start and again after each of the two returns from a submenu.
            Assert.Equal(3, Count(output, "Gestion du BDE, stock et produits à vendre"));
        }
    }
}
