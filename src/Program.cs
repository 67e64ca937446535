/*
 * Runs a console menu that keeps in-memory stock counts for three products (sweats, mugs, polos)
 * and lets the user add stock or record sales. Main loops over a top-level menu: AP opens a
 * restock sub-menu, VP opens a sales sub-menu, and Q ends the program. The three counts are locals
 * of Main declared before the loop, so they persist across menu visits but are lost when the
 * program exits. Restocking a product is refused while any of it remains, and a sale larger than
 * the remaining count is refused, so counts never go negative. Each product action waits for Enter
 * before its sub-menu clears the screen and redraws.
 */
using System;

namespace GestionBDE_AP6
{
    /// <summary>
    /// Holds only the entry point; all state lives in Main's locals rather than in fields.
    /// </summary>
    class Program
    {
        /// <summary>
        /// The whole program is nested loops in this method: the outer loop runs until the user
        /// types Q at the main menu, and each sub-menu loop runs until Q is typed inside it.
        /// </summary>
        static void Main(string[] args)
        {
            //Toutes nos variables

            string choix1 = "a"; //création du choix pour sortir
            // Assigned from input before every test in the restock sub-menu, so it needs no
            // starting value.
            string choix2;       //choix pour ajouter ou vendre des produits
            // Like choix2, it is read before each test in the sales sub-menu, so it is never read
            // unassigned.
            string choix3;      // Choix pour choisir un produit à vendre

            // The three counts are shared by both sub-menus: restocking raises them and sales
            // lower them, and they keep their values when the user goes back to the main menu.
            int nbrSweat = 0;
            int nbrMugs = 0;
            int nbrPolos = 0;

            //affichage du menu principal 
            while (choix1 != "Q")
            {
                Console.Clear();
                Console.WriteLine("Gestion du BDE, stock et produits à vendre");
                Console.WriteLine("Veuillez choisir une option parmi les choix proposés:");
                Console.WriteLine("1. Ajouter un produit en stock (taper AP)");
                Console.WriteLine("2. Vendre un produit (taper VP)");
                Console.WriteLine("3. Tapez Q pour quitter le programme");

                // ToUpper makes the menu case-insensitive, so "ap", "Ap" and "AP" all select the
                // restock menu. The loop below keeps asking until the value is exactly AP, VP or
                // Q, so the rest of the pass can rely on one of those three.
                choix1 = Console.ReadLine().ToUpper(); //stocker le choix

                //si le choix n'est pas AP, ou VP, ou Q: afficher erreur:
                while (choix1 != "AP" && choix1 != "VP" && choix1 != "Q")
                {
                    Console.WriteLine("Veuillez taper soit AP pour ajouter un produit, soit VP pour vendre un produit, soit Q pour quitter");
                    choix1 = Console.ReadLine().ToUpper();
                }

                
                //si l'utilisateur choisit AP (AJOUTER UN PRODUIT EN STOCK) on affiche le sous-menu d'ajout
                if (choix1 == "AP")
                {
                    // Controls only the restock loop. Leaving it with Q does not change choix1,
                    // which stays "AP", so the outer loop keeps going and the main menu is shown
                    // again.
                    bool sousMenu1 = true;

                    while (sousMenu1 == true)
                    {
                        Console.Clear(); //permet d'effacer le texte/ne pas surcharger la console
                        Console.WriteLine("Ajout de stocks");
                        Console.WriteLine("Veuillez choisir le produit à ajouter en stock :");
                        Console.WriteLine("Tapez S pour les sweats");
                        Console.WriteLine("Tapez M pour les mugs");
                        Console.WriteLine("Tapez P pour les polos");
                        Console.WriteLine("Tapez Q pour quitter et retourner au menu principal");

                        // Uppercased like the main menu, so "s" and "S" both pick sweats. The
                        // validation loop below guarantees that one of the four branches runs.
                        choix2 = Console.ReadLine().ToUpper();

                        
                        while (choix2 != "S" && choix2 != "M" && choix2 != "P" && choix2 != "Q")
                        {
                            Console.WriteLine("Option invalide. Tapez S, M, P ou Q pour quitter.");
                            choix2 = Console.ReadLine().ToUpper();
                        }

                        
                        // Each product branch follows the same steps: refuse if stock remains,
                        // read a positive amount, add it, then show that product's count and the
                        // total across all three products.
                        if (choix2 == "S")
                        {
                            // Restocking is allowed only when the count is exactly zero, so new
                            // stock can only be added after a product has sold out.
                            if (nbrSweat != 0)
                            {
                                Console.WriteLine("Vous ne pouvez pas ajouter de produits, il reste du stock.");
                            }
                            else
                            {
                                Console.Write("Veuillez entrer le nombre de sweats à rajouter : ");
                                int.TryParse(Console.ReadLine().Trim(), out int ajoutS);
                                // TryParse leaves 0 for text that is not a number, so it is asked
                                // again like a zero or a negative amount, which would leave the
                                // count unchanged or make it negative. Trim keeps the end of input
                                // failing as in the menus instead of looping.
                                while (ajoutS <= 0)
                                {
                                    Console.WriteLine("Veuillez entrer une quantité supérieure à 0 :");
                                    int.TryParse(Console.ReadLine().Trim(), out ajoutS);
                                 }    
                                // This line only runs when nbrSweat is 0, so the new count is
                                // simply the amount entered: stock 0 plus 20 gives 20.
                                nbrSweat = nbrSweat + ajoutS;

                                Console.WriteLine("Il y a maintenant " + nbrSweat + " sweats !");

                                // Recomputed from the three counts each time rather than stored,
                                // so it always matches them. Example: 20 sweats, 0 mugs and 5
                                // polos give 25.
                                int stockTotal = nbrSweat + nbrMugs + nbrPolos; // Variable pour avoir le stock en général
                                Console.WriteLine("Total des produits mis en stock : " + stockTotal); //Afficher le stock total
                            }
                            
                            // Pauses so the messages stay visible; without it, the Console.Clear
                            // at the top of the sub-menu loop would erase them at once.
                            Console.WriteLine("\nAppuyez sur Entrée pour continuer...");
                            Console.ReadLine();
                        }
                        else if (choix2 == "M")
                        { 
                            // Same rule as for sweats: a positive mug count blocks restocking
                            // until it reaches zero.
                            if (nbrMugs != 0)
                                {
                                Console.WriteLine("Vous ne pouvez pas ajouter de produits, il reste du stock.");
                                }
                            else
                            {
                                Console.Write("Veuillez entrer le nombre de mugs à rajouter : ");
                                int.TryParse(Console.ReadLine().Trim(), out int ajoutM);
                                // Même raisonnement pas au dessus sur Sweat
                                while (ajoutM <= 0)
                                {
                                    Console.WriteLine("Veuillez entrer une quantité supérieure à 0 :");
                                    int.TryParse(Console.ReadLine().Trim(), out ajoutM);
                                }  
                                // Because the count is 0 here, the result equals ajoutM.
                                nbrMugs = nbrMugs + ajoutM;

                                Console.WriteLine("Il y a maintenant " + nbrMugs + " mugs !");

                                int stockTotal = nbrSweat + nbrMugs + nbrPolos;
                                Console.WriteLine("Total des produits mis en stock : " + stockTotal);
                             }  
                            
                            Console.WriteLine("\nAppuyez sur Entrée pour continuer...");
                            Console.ReadLine();
                            

                        }
                        else if (choix2 == "P")
                        {
                            // Il faut tout d'abord vérifier si nbrPolos est différent de 0, et si c'est le cas on affiche un message d'erreur
                            if (nbrPolos != 0)
                            {
                              Console.WriteLine("Vous ne pouvez pas ajouter de produits, il reste du stock.");
                            }
                          
                            else
                            {
                                Console.Write("Veuillez entrer le nombre de polos à rajouter : ");
                                int.TryParse(Console.ReadLine().Trim(), out int ajoutP);
                            

                                while (ajoutP <= 0)
                                {
                                    Console.WriteLine("Veuillez entrer une quantité supérieure à 0 :");
                                    int.TryParse(Console.ReadLine().Trim(), out ajoutP);
                                }  
                                
                                
                                // As with the other products, nbrPolos is 0 at this point, so it
                                // becomes ajoutP.
                                nbrPolos = nbrPolos + ajoutP;
                                Console.WriteLine("Il y a maintenant " + nbrPolos + " polos !");

                                // Calcul pourle stock total afin d'afficher le nombre de produits en stock en général
                                int stockTotal = nbrSweat + nbrMugs + nbrPolos;
                                Console.WriteLine("Total des produits mis en stock : " + stockTotal);
                            }
                         
                            Console.WriteLine("\nAppuyez sur Entrée pour continuer...");
                            Console.ReadLine();
                        }
                        else if (choix2 == "Q")
                        {
                            // Ends only the restock loop. choix1 is still "AP", so the VP block
                            // below is skipped and control returns to the top of the main loop.
                            sousMenu1 = false;
                            Console.WriteLine("Retour au menu principal.");
                        }
                    }
                }

                // A separate if rather than else if. It is still exclusive with AP, because choix1
                // holds a single value and the AP sub-menu never changes it.
                if (choix1 == "VP")
                {
                    // Controls the sales loop the same way sousMenu1 controls the restock loop.
                    bool sousMenu2 = true;

                    while (sousMenu2 == true)
                    {
                        Console.Clear(); //permet d'effacer le texte
                        Console.WriteLine("Vente de produits");
                        Console.WriteLine("Veuillez choisir le produit à vendre :");
                        Console.WriteLine("Tapez S pour vendre un sweat");
                        Console.WriteLine("Tapez M pour vendre un mug");
                        Console.WriteLine("Tapez P pour vendre un polo");
                        Console.WriteLine("Tapez Q pour quitter et retourner au menu principal");

                       
                        // Validated below to S, M, P or Q, so exactly one of the following
                        // branches runs on each pass.
                        choix3 = Console.ReadLine().ToUpper();

                        while (choix3 != "S" && choix3 != "M" && choix3 != "P" && choix3 != "Q")
                        {
                            Console.WriteLine("Option invalide. Tapez S, M, P ou Q pour quitter.");
                            choix3 = Console.ReadLine().ToUpper();
                        }

                        // Each sale branch checks for an empty stock, reads a positive quantity,
                        // caps it at the current stock, reads a positive unit price, then
                        // subtracts the quantity and prints a summary.
                        if (choix3 == "S")
                        {
                            // An empty stock is refused before any quantity is read, so the user
                            // is not asked for a number that could never be accepted.
                            if (nbrSweat == 0)
                            {
                                Console.WriteLine("Impossible de vendre, il ne reste actuellement aucun sweat !");

                            }
                            else
                            {
                                Console.Write("Combien de sweats voulez-vous vendre ? : ");
                                int.TryParse(Console.ReadLine().Trim(), out int quantiteVendueS);

                                // Same re-prompt loop as for restocking: text that is not a
                                // number, 0 or a negative value is asked for again.
                                while (quantiteVendueS <= 0)
                                {
                                    Console.WriteLine("Veuillez saisir une quantité supérieure à 0 :");
                                    int.TryParse(Console.ReadLine().Trim(), out quantiteVendueS);
                                }
          
                                
                                
                                // A quantity above stock is refused outright rather than reduced.
                                // The user is told what remains and must pick the product again.
                                // Example: with 4 sweats left, asking for 6 prints the message and
                                // leaves the count at 4.
                                if (quantiteVendueS > nbrSweat)
                                {
                                    Console.WriteLine("La quantité demandée est trop grande, il ne reste actuellement que " + nbrSweat + ".");
                                }
                                else
                                {
                                    Console.Write("Veuillez saisir le prix unitaire : ");
                                    // decimal.TryParse uses the current culture, so under French
                                    // settings the price is typed with a comma, as in "12,50", and
                                    // printed back the same way.
                                    decimal.TryParse(Console.ReadLine().Trim(), out decimal prixSweat);
                                    // A price of 0, a negative price, or text that does not parse
                                    // is asked for again.
                                    while (prixSweat <= 0)
                                    {
                                        Console.WriteLine("Veuillez saisir un prix supérieur à 0 :");
                                        decimal.TryParse(Console.ReadLine().Trim(), out prixSweat);
                                    }


                                    // Multiplying the int quantity by the decimal price gives a decimal,
                                    // so cents are kept exactly: 3 sweats at 12,50 give 37,50
                                    // euros.
                                    decimal totalSweat = quantiteVendueS * prixSweat;

                                    // Safe against going below zero because the check above
                                    // ensured quantiteVendueS <= nbrSweat. Example: 5 in stock, 3
                                    // sold, 2 remain.
                                    nbrSweat = nbrSweat - quantiteVendueS;

                                    Console.WriteLine("\nRécapitulatif de la vente : ");
                                    Console.WriteLine("Quantité vendue : " + quantiteVendueS);
                                    Console.WriteLine("Prix unitaire : " + prixSweat + " euros");
                                    Console.WriteLine("Total de la vente : " + totalSweat + " euros");
                                    Console.WriteLine("Stock restant : " + nbrSweat);
                                }
                            }

                            
                            // Shown after every sweat outcome, whether refused or completed, so
                            // the message can be read before the menu redraws.
                            Console.WriteLine("\nAppuyez sur Entrée pour continuer...");
                            Console.ReadLine();
                        }
                        // A separate if rather than else if. It is still exclusive with the sweat
                        // branch, because choix3 holds one value and is not changed inside these
                        // branches.
                        if (choix3 == "M")
                        {

                            // Zero stock stops the sale before anything is read, as for sweats.
                            if (nbrMugs == 0)
                            {
                                Console.WriteLine("Impossible de vendre, rupture de stock complète sur les mugs !");
                            }
                            else
                            {
                                Console.Write("Combien de mugs voulez-vous vendre ? : ");
                                int.TryParse(Console.ReadLine().Trim(), out int quantiteVendueM);

                                while (quantiteVendueM <= 0)
                                {

                                    Console.WriteLine("Veuillez saisir une quantité supérieure à 0 :");
                                    int.TryParse(Console.ReadLine().Trim(), out quantiteVendueM);
                                }
                            

                                // Same cap as for sweats: asking for more mugs than remain cancels
                                // this sale and leaves nbrMugs unchanged.
                                if (quantiteVendueM > nbrMugs)
                                {

                                    Console.WriteLine("La quantité demandée est trop grande, il ne reste actuellement que " + nbrMugs + ".");
                                }
                                else
                                {

                                    Console.Write("Veuillez saisir le prix unitaire : ");
                                    // Like the sweat price, this is parsed with the current
                                    // culture, so the decimal separator depends on the machine's
                                    // settings.
                                    decimal.TryParse(Console.ReadLine().Trim(), out decimal prixMug);

                                    while (prixMug <= 0)
                                    {
                                        Console.WriteLine("Veuillez saisir un prix supérieur à 0 :");
                                        decimal.TryParse(Console.ReadLine().Trim(), out prixMug);
                                    }

                                    // int times decimal gives a decimal. Example: 4 mugs at 7,25
                                    // come to 29,00.
                                    decimal totalMug = quantiteVendueM * prixMug;

                                    // Cannot go negative, because quantiteVendueM was checked
                                    // against nbrMugs above.
                                    nbrMugs = nbrMugs - quantiteVendueM;

                                    Console.WriteLine("\nRécapitulatif de la vente:");
                                    Console.WriteLine("Quantité vendue : " + quantiteVendueM);
                                    Console.WriteLine("Prix unitaire : " + prixMug + " euros");
                                    Console.WriteLine("Total de la vente : " + totalMug + " euros");
                                    Console.WriteLine("Stock restant : " + nbrMugs);
                                }
                            }

                            
                            Console.WriteLine("\nAppuyez sur Entrée pour continuer...");
                            Console.ReadLine();
                        }
                        // This if and its else if (Q) form one chain. The S and M branches before
                        // it are independent ifs, so a pass that handled S or M reaches here,
                        // fails both tests, and goes on to the next loop turn.
                        if (choix3 == "P")
                        {

                            // A sold-out polo stock is refused, and the user is sent back through
                            // the pause to the sales menu.
                            if (nbrPolos == 0)
                            {
                                Console.WriteLine("Impossible de vendre, rupture de stock complète sur les polos !");
                            }
                            else
                            {
                                Console.Write("Combien de polos voulez-vous vendre ? : ");
                                int.TryParse(Console.ReadLine().Trim(), out int quantiteVendueP);

                                while (quantiteVendueP <= 0)
                                {

                                    Console.WriteLine("Veuillez saisir une quantité supérieure à 0 :");
                                    int.TryParse(Console.ReadLine().Trim(), out quantiteVendueP);
                                }
                               
                                // Same rule as for the other products: the sale goes through only
                                // when the quantity does not exceed nbrPolos.
                                if (quantiteVendueP > nbrPolos)
                                {

                                    Console.WriteLine("La quantité demandée est trop grande, il ne reste actuellement que " + nbrPolos + ".");
                                }
                                else
                                {


                                    Console.Write("Veuillez saisir le prix unitaire : ");
                                    decimal.TryParse(Console.ReadLine().Trim(), out decimal prixPolo);
                                    while (prixPolo <= 0 )
                                    {
                                        Console.WriteLine("Veuillez saisir un prix supérieur à 0 :");
                                        decimal.TryParse(Console.ReadLine().Trim(), out prixPolo); 
                                    }
                                    //multiplication de la quantité vendue et du prix unitaire pour avoir le total de vente
                                    decimal totalPolo = quantiteVendueP * prixPolo;

                                    // The earlier cap ensures the result is zero or more. Example:
                                    // 10 polos, 10 sold, 0 remain, which is the only state in
                                    // which restocking polos becomes possible again.
                                    nbrPolos = nbrPolos - quantiteVendueP;
                                 // affichage d'un petit récapitulatif de la vente
                                    Console.WriteLine("\nRécapitulatif de la vente:");
                                    Console.WriteLine("Quantité vendue : " + quantiteVendueP);
                                    Console.WriteLine("Prix unitaire : " + prixPolo + " euros");
                                    Console.WriteLine("Total de la vente : " + totalPolo + " euros");
                                    Console.WriteLine("Stock restant : " + nbrPolos);
                                }
                            }

                            Console.WriteLine("\nAppuyez sur Entrée pour continuer...");
                            Console.ReadLine();
                        }

                        else if (choix3 == "Q")
                        {
                            // Ends only the sales loop. choix1 is still "VP", so the outer loop
                            // runs again and redraws the main menu.
                            sousMenu2 = false;
                            Console.WriteLine("Retour au menu principal.");
                        }


                    }
                }


            }
                // Runs once, after Q is chosen at the main menu, and clears the screen before Main
                // returns.
                Console.Clear();
            
            }
        }
    }
