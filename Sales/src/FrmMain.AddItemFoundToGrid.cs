using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using FastReport;
using FastReport.Utils;
using FastReport.Barcode;
using FastReport.Preview;

namespace Program
{
    public partial class FrmMain : Form
    {
        private bool AddItemFoundToGrid(string itemCode, bool isPriceEmbeddedItem) {
            string productID = string.Empty;
            bool itemFoundInDB = false;
            bool addItemToGrid = true;
            int curRowIndex = 0;

            drMySql = cmmMySql.ExecuteReader();
            try {

            if (drMySql.HasRows) {
                itemFoundInDB = true;
                drMySql.Read();

                // Get the costprice and selling price
                decimal costPrice = drMySql.GetDecimal("CostPrice");
                decimal sellingPrice = drMySql.GetDecimal("SellingPrice");
                decimal priceInclEmbedded = 0;
                decimal vatRate = 0;
                if (isVatRegistered)
                    vatRate = drMySql.GetDecimal("VatRate");
                decimal vatCalculatedPerRow = 0;

                // If it is on promotion its price will be used first
                decimal priceInclOnPromotional = drMySql.GetDecimal("PriceInclOnPromotion");
                decimal sellingPriceProm = priceInclOnPromotional;
                if (isVatRegistered && vatRate > 0)
                    sellingPriceProm = Math.Round(priceInclOnPromotional / (1 + (vatRate / 100)), 2);

                if (isPriceEmbeddedItem) {
                    // A price embedded barcode was scanned, so get Price from barcode
                    priceInclEmbedded = Convert.ToDecimal(itemCode.Substring(itemCode.Length - 6, 5)) / 100;

                    // Calc unit price excl vat
                    sellingPrice = priceInclEmbedded / (1 + (vatRate / 100));

                    // Calc vat: VatPrice * (VatRate/(VatRate+100))
                    vatCalculatedPerRow = priceInclEmbedded * (vatRate / (vatRate + 100));
                    if (confShowExcl)
                        priceInclEmbedded = sellingPrice;
                }
                else {
                    if (transType == TransType.IBT) {	// Selling price is always costprice for an IBT
                        sellingPrice = costPrice;
                        priceInclEmbedded = costPrice;
                    }
                    else {
                        if (confShowExcl) {
                            priceInclEmbedded = Math.Round(sellingPrice, 2);

                            // If override is set, use the specified value (% / R gross profit / Different selling prices)
                            if (overrideRule != OverrideRules.None) {
                                decimal overrideUnitPriceExcl = 0;
                                if (overrideRule == OverrideRules.FixedDiscount || overrideRule == OverrideRules.FixedGrossProfit) {
                                    overrideUnitPriceExcl = GetOverrideUnitPriceExcl(Math.Round(sellingPrice, 2), costPrice);
                                }
                                else {
                                    if (overrideRule == OverrideRules.Price1)
                                        overrideUnitPriceExcl = drMySql.GetDecimal("PriceOverrideExcl1");
                                    else if (overrideRule == OverrideRules.Price2)
                                        overrideUnitPriceExcl = drMySql.GetDecimal("PriceOverrideExcl2");
                                    else if (overrideRule == OverrideRules.Price3)
                                        overrideUnitPriceExcl = drMySql.GetDecimal("PriceOverrideExcl3");
                                }
                                // Only use the overriden value if it has something different from zero and it is less then the original price
                                if (overrideUnitPriceExcl != 0 && overrideUnitPriceExcl < priceInclEmbedded) {
                                    priceInclEmbedded = overrideUnitPriceExcl;
                                    sellingPrice = overrideUnitPriceExcl;
                                }
                            }

                            // Price on promotion will only be exported when is below the sellingprice, so check this...
                            if (sellingPriceProm != 0 && sellingPriceProm < priceInclEmbedded) {
                                priceInclEmbedded = sellingPriceProm;
                                sellingPrice = sellingPriceProm;
                            }

                            // Calc vat: Amount * Rate%
                            vatCalculatedPerRow = priceInclEmbedded * (vatRate / 100);
                        }
                        else {
                            priceInclEmbedded = drMySql.GetDecimal("SellingPriceIncl");

                            // If override is set, use the specified value (% / R gross profit / Different selling prices)
                            if (overrideRule != OverrideRules.None) {
                                decimal overrideUnitPriceInc = 0;
                                if (overrideRule == OverrideRules.FixedDiscount || overrideRule == OverrideRules.FixedGrossProfit) {
                                    overrideUnitPriceInc = GetOverrideUnitPriceExcl(drMySql.GetDecimal("SellingPriceIncl") / (1 + (vatRate / 100)), costPrice) * (1 + (vatRate / 100));
                                }
                                else {
                                    if (overrideRule == OverrideRules.Price1)
                                        overrideUnitPriceInc = drMySql.GetDecimal("PriceOverrideExcl1") * (1 + (vatRate / 100));
                                    else if (overrideRule == OverrideRules.Price2)
                                        overrideUnitPriceInc = drMySql.GetDecimal("PriceOverrideExcl2") * (1 + (vatRate / 100));
                                    else if (overrideRule == OverrideRules.Price3)
                                        overrideUnitPriceInc = drMySql.GetDecimal("PriceOverrideExcl3") * (1 + (vatRate / 100));
                                }
                                // Only use the overriden value if it has something different from zero and it is less then the original price
                                if (overrideUnitPriceInc != 0 && overrideUnitPriceInc < priceInclEmbedded) {
                                    priceInclEmbedded = overrideUnitPriceInc;
                                    sellingPrice = overrideUnitPriceInc / (1 + (vatRate / 100));
                                }
                            }

                            // Price on promotion will only be exported when is below the sellingprice, so check this...
                            if (priceInclOnPromotional != 0 && priceInclOnPromotional < priceInclEmbedded) {
                                priceInclEmbedded = priceInclOnPromotional;
                                sellingPrice = sellingPriceProm;
                            }

                            // Calc vat: Amount * (Rate/100+Rate)
                            vatCalculatedPerRow = priceInclEmbedded * (vatRate / (vatRate + 100));
                        }
                    }
                }

                if ($"{drMySql.GetString("IsProduct")}" == "1") {
                    if (sellingPrice < costPrice) {
                        if (underCostOptions == UnderCostOptions.Prevent || underCostOptions == UnderCostOptions.Warn) {
                            ShowDefaultUnderCostMessage(drMySql.GetString("ProductCode"));

                            if (underCostOptions == UnderCostOptions.Prevent) {
                                addItemToGrid = false;
                                RemoveSelectedGridItem();
                                // Move the cursor back to the items grid to scan / enter another code (done
                                // directly: under Mono the queued {HOME}{PGDN} are lost or type a stray key)
                                BeginInvoke((Action)(() => GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.RowCount - 1]));
                            }
                        }
                    }
                }

                if (drMySql.GetDecimal("QtyAvailable") <= decimal.Zero & drMySql.GetBoolean("IsProduct") & string.Compare($"{drMySql.GetString("ProductCode")}", "NSI", true) != 0) {
                    if (overQtyOptions == OverQuantityOptions.Prevent || overQtyOptions == OverQuantityOptions.Warn) {
                        ShowDefaultOverQtyMessage(drMySql.GetString("ProductCode"), drMySql.GetString("QtyAvailable"));
                        
                        if (overQtyOptions == OverQuantityOptions.Prevent) {
                            addItemToGrid = false;
                        }
                    }
                }

                if (addItemToGrid) {
                    productID = drMySql.GetString("ProductID");

                    curRowIndex = GrdTrans.CurrentCell.RowIndex;

                    if (isPriceEmbeddedItem)
                        GrdTrans[cItemCode.Index, curRowIndex].Value = itemCode.Substring(0, itemCodeLength);
                    else
                        GrdTrans[cItemCode.Index, curRowIndex].Value = $"{drMySql.GetString("ProductCode")}";

                    GrdTrans[cDescription.Index, curRowIndex].Value = $"{drMySql.GetString("Description")}";
                    GrdTrans[cSubDescription.Index, curRowIndex].Value = $"{drMySql.GetString("SubDescription")}";

                    decimal qty = 1M;
                    if (isPriceEmbeddedItem) {
                        GrdTrans[cQty.Index, curRowIndex].Value = $"{qty}";
                    }
                    else {
                        // Check Item IsNegativeItem value to see if the default unit qty should be negative
                        int ItemIsNegativeItem = drMySql.GetInt32("isNegativeItem");

                        if (ItemIsNegativeItem == 1)
                            GrdTrans[cQty.Index, curRowIndex].Value = "-1";
                        else
                            GrdTrans[cQty.Index, curRowIndex].Value = "1";
                    }
                    GrdTrans[cDiscount.Index, curRowIndex].Value = "0";
                    GrdTrans[cCostPrice.Index, curRowIndex].Value = $"{drMySql.GetString("CostPrice")}";
                    GrdTrans[cUnitPrice.Index, curRowIndex].Value = $"{FormatToDecimal($"{priceInclEmbedded}", 2, false)}";
                    GrdTrans[cTotal.Index, curRowIndex].Value = $"{FormatToDecimal($"{priceInclEmbedded}", 2, false)}";
                    GrdTrans[cTaxRate.Index, curRowIndex].Value = $"{vatRate}";
                    // TotalTax is used to calc total price, since it adds vat to the final amount
                    GrdTrans[cTotTax.Index, curRowIndex].Value = $"{vatCalculatedPerRow}";
                    GrdTrans[cUnitTax.Index, curRowIndex].Value = $"{vatCalculatedPerRow}";
                    GrdTrans[cProductID.Index, curRowIndex].Value = $"{drMySql.GetString("ProductID")}";
                    GrdTrans[cQtyAvailable.Index, curRowIndex].Value = $"{FormatQty(drMySql.GetDecimal("QtyAvailable"))}";
                    GrdTrans[cIsProduct.Index, curRowIndex].Value = $"{drMySql.GetString("IsProduct")}";
                    GrdTrans[cWeight.Index, curRowIndex].Value = $"{drMySql.GetString("Weight")}";
                    GrdTrans[cUOM.Index, curRowIndex].Value = $"{drMySql.GetString("UnitOfMeasure")}";
                    if (sellingPrice != 0) {
                        GrdTrans[cGP.Index, curRowIndex].Value = $"{FormatToDecimal($"{CalcGrossProfitPercentage(costPrice, sellingPrice)}", 2, false)}";
                    }
                    else {
                        GrdTrans[cGP.Index, curRowIndex].Value = "0.00";
                    }
                    GrdTrans[cMinGP.Index, curRowIndex].Value = $"{drMySql.GetString("MinGP")}";
                    GrdTrans[cChangePrice.Index, curRowIndex].Value = $"{drMySql.GetString("ChangePrice")}";
                    GrdTrans[cChangeDescription.Index, curRowIndex].Value = $"{drMySql.GetString("ChangeDescription")}";
                    GrdTrans[cAddToDescription.Index,curRowIndex].Value = $"{drMySql.GetString("AddToCurrentDescription")}";
                    GrdTrans[cMaxDiscount.Index,curRowIndex].Value = $"{drMySql.GetString("MaxDiscount")}";
                    GrdTrans[cOrigUnitPrice.Index, curRowIndex].Value = $"{FormatToDecimal($"{priceInclEmbedded}", 2, false)}";
                    if (priceInclOnPromotional != 0) GrdTrans[cIsOnPromotion.Index, curRowIndex].Value = "1"; else GrdTrans[cIsOnPromotion.Index,curRowIndex].Value = "0";

                    if (transType == TransType.SalesOrder) {
                        GrdTrans[cQtySold.Index, curRowIndex].Value = "0";
                    }

                    if (ShowSidePanelPicture) {
                        GrdTrans[cPicName.Index,curRowIndex].Value = $"{drMySql.GetString("PictureName")}";
                        PicItem.Tag = $"{drMySql.GetString("PictureName")}";
                        LoadSidePanelPicture();
                    }

                    if (ShowSidePanelNote) {
                        GrdTrans[cNote.Index,curRowIndex].Value = $"{drMySql.GetString("Note")}";
                        LblSidePanelNote.Text = $"{drMySql.GetString("Note")}";
                    }

                    if (ShowSidePanelItemDetails) {
                        GrdTrans[cItemDetails.Index, curRowIndex].Value = $"Qty Available: {FormatQty(drMySql.GetDecimal("QtyAvailable"))}";
                    }
                    Console.WriteLine("FindItem - Unit Tax: " + vatCalculatedPerRow.ToString());
                    Console.WriteLine("FindItem - Unit Price: " + priceInclEmbedded.ToString());
                }
            }
            }
            finally {
            drMySql.Close();
            }

            if (itemFoundInDB && addItemToGrid) {
                if (ShowSidePanelItemDetails) {
                    UpdateSidePanelItemDetails(curRowIndex);
                }

                AddLinkedItemstoGrid(productID, curRowIndex + 1);

                if (showSidePanelAltItems) {
			        LoadSidePanelAltItems(curRowIndex);
			    }
                
                SendKeys.Send("{UP}");

                SetCurrentCellAfterItemInsert(curRowIndex);

                // Adjusts the height of the current row if there is an enter on the description.
                if (GrdTrans[cDescription.Index, curRowIndex].EditedFormattedValue.ToString().Contains('\r')) {
                    GrdTrans.AutoResizeRow(curRowIndex);
                }
                CalcNewRowTotal(curRowIndex);
                CalcTotalDue();
            }
            return itemFoundInDB;
        }

        private void AddLinkedItemstoGrid(string itemID, int index) {
            if (linkedItemsOptions == LinkedItemsOptions.Show) {
                int vRowIndex = index;
                int iRows = 0;
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                cmmMySql.Parameters.AddWithValue("@MainItemID", itemID);
                cmmMySql.CommandText = "SELECT IF(LinkedItemID = 0, 0, LinkedItemID) AS LinkedItemID, IF(LinkedItemID = 0, 0, QtyToLink) AS QtyToLink, IF(LinkedItemID = 0, Description, '') AS Description FROM linked_items WHERE CompanyID = @CompanyID AND MainItemID = @MainItemID";

                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows) {
                    decimal qtyToLink = 0;
                    int curRowIndex = vRowIndex;
                    while (drMySql.Read()) {
                        GrdTrans.Rows.Insert(curRowIndex);
                        GrdTrans[cProductID.Index, curRowIndex].Value = $"{drMySql.GetString("LinkedItemID")}";
                        GrdTrans[cDescription.Index, curRowIndex].Value = $"{drMySql.GetString("Description")}";
                        qtyToLink = drMySql.GetDecimal("QtyToLink");
                        if (qtyToLink != 0) GrdTrans[cQty.Index, curRowIndex].Value = $"{FormatQty(qtyToLink)}";
                        curRowIndex = curRowIndex + 1;
                    }
                    iRows = curRowIndex;
                }
                drMySql.Close();

                for (int i = vRowIndex; i < iRows; i++) {
                    if (GrdTrans[cProductID.Index, i].EditedFormattedValue.ToString().Length > 0) {
                        if (Convert.ToInt32(GrdTrans[cProductID.Index, i].EditedFormattedValue.ToString()) > 0) {
                            string iPriceInclOnPromotion = $"If(date_format(NOW(),'%Y-%m-%d %H:%i') BETWEEN date_format(PromotionFromDate,'%Y-%m-%d %H:%i') AND date_format(PromotionToDate,'%Y-%m-%d %H:%i'), PromotionPriceIncl, 0) as PriceInclOnPromotion";
                            cmmMySql.Parameters.Clear();
                            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                            cmmMySql.Parameters.AddWithValue("@ProductID", GrdTrans[cProductID.Index, i].EditedFormattedValue.ToString());
                            cmmMySql.CommandText = $"SELECT *, {iPriceInclOnPromotion} FROM products WHERE CompanyID = @CompanyID AND ProductID = @ProductID AND `Status` = '{Status.Active}'";
                            drMySql = cmmMySql.ExecuteReader();

                            if (drMySql.HasRows) {
                                drMySql.Read();

                                // Get the costprice and selling price
                                decimal costPrice = drMySql.GetDecimal("CostPrice");
                                decimal sellingPrice = drMySql.GetDecimal("SellingPrice");

                                decimal vatRate = 0;
                                if (isVatRegistered)
                                    vatRate = drMySql.GetDecimal("VatRate");

                                decimal vatCalculatedPerRow = 0;

                                decimal priceInclOnPromotional = drMySql.GetDecimal("PriceInclOnPromotion");
                                decimal sellingPriceProm = priceInclOnPromotional;
                                if (isVatRegistered && vatRate > 0)
                                    sellingPriceProm = Math.Round(priceInclOnPromotional / (1 + (vatRate / 100)), 2);

                                decimal priceInclEmbedded = 0;
                                if (transType == TransType.IBT) {	// Selling price is always costprice for an IBT
                                    sellingPrice = costPrice;
                                    priceInclEmbedded = costPrice;
                                }
                                else {
                                    if (confShowExcl) {
                                        priceInclEmbedded = Math.Round(sellingPrice, 2);

                                        // If override is set, use the specified value (% / R gross profit / Different selling prices)
                                        if (overrideRule != OverrideRules.None) {
                                            decimal overrideUnitPriceExcl = GetOverrideUnitPriceExcl(Math.Round(sellingPrice, 2), costPrice);
                                            if (overrideRule == OverrideRules.Price1 && drMySql.GetDecimal("PriceOverrideExcl1") != 0)
                                                overrideUnitPriceExcl = drMySql.GetDecimal("PriceOverrideExcl1");
                                            else if (overrideRule == OverrideRules.Price2 && drMySql.GetDecimal("PriceOverrideExcl2") != 0)
                                                overrideUnitPriceExcl = drMySql.GetDecimal("PriceOverrideExcl2");
                                            else if (overrideRule == OverrideRules.Price3 && drMySql.GetDecimal("PriceOverrideExcl3") != 0)
                                                overrideUnitPriceExcl = drMySql.GetDecimal("PriceOverrideExcl3");

                                            // Only use the overriden value if it is less then the original price
                                            if (overrideUnitPriceExcl < priceInclEmbedded) {
                                                priceInclEmbedded = overrideUnitPriceExcl;
                                                sellingPrice = overrideUnitPriceExcl;
                                            }
                                        }

                                        // Price on promotion will only be exported when is below the sellingprice, so check this...
                                        if (sellingPriceProm != 0 && sellingPriceProm < priceInclEmbedded) {
                                            priceInclEmbedded = sellingPriceProm;
                                            sellingPrice = sellingPriceProm;
                                        }

                                        // Calc vat: Amount * Rate%
                                        vatCalculatedPerRow = priceInclEmbedded * (vatRate / 100);
                                    }
                                    else {
                                        priceInclEmbedded = drMySql.GetDecimal("SellingPriceIncl");

                                        // If override is set, use the specified sellingprice / gross profit (%)
                                        if (overrideRule != OverrideRules.None) {
                                            decimal overrideUnitPriceInc = GetOverrideUnitPriceExcl(drMySql.GetDecimal("SellingPriceIncl") / (1 + (vatRate / 100)), costPrice) * (1 + (vatRate / 100));
                                            if (overrideRule == OverrideRules.Price1 && drMySql.GetDecimal("PriceOverrideExcl1") != 0)
                                                overrideUnitPriceInc = drMySql.GetDecimal("PriceOverrideExcl1") * (1 + (vatRate / 100));
                                            else if (overrideRule == OverrideRules.Price2 && drMySql.GetDecimal("PriceOverrideExcl2") != 0)
                                                overrideUnitPriceInc = drMySql.GetDecimal("PriceOverrideExcl2") * (1 + (vatRate / 100));
                                            else if (overrideRule == OverrideRules.Price3 && drMySql.GetDecimal("PriceOverrideExcl3") != 0)
                                                overrideUnitPriceInc = drMySql.GetDecimal("PriceOverrideExcl3") * (1 + (vatRate / 100));
                                            if (overrideUnitPriceInc < priceInclEmbedded) {
                                                priceInclEmbedded = overrideUnitPriceInc;
                                                sellingPrice = overrideUnitPriceInc / (1 + (vatRate / 100));
                                            }
                                        }

                                        // Price on promotion will only be exported when is below the sellingprice, so check this...
                                        if (priceInclOnPromotional != 0 && priceInclOnPromotional < priceInclEmbedded) {
                                            priceInclEmbedded = priceInclOnPromotional;
                                            sellingPrice = sellingPriceProm;
                                        }

                                        // Calc vat: Amount * (Rate/100+Rate)
                                        vatCalculatedPerRow = priceInclEmbedded * (vatRate / (vatRate + 100));
                                    }
                                }

                                GrdTrans[cItemCode.Index, i].Value = $"{drMySql.GetString("ProductCode")}";
                                GrdTrans[cDescription.Index, i].Value = $"{drMySql.GetString("Description")}";
                                GrdTrans[cSubDescription.Index, i].Value = $"{drMySql.GetString("SubDescription")}";

                                int ItemIsNegativeItem = drMySql.GetInt32("isNegativeItem");

                                if (ItemIsNegativeItem == 1)
                                    GrdTrans[cQty.Index, i].Value = "-" + GrdTrans[cQty.Index,i].EditedFormattedValue.ToString();

                                GrdTrans[cDiscount.Index,i].Value = "0";
                                GrdTrans[cCostPrice.Index,i].Value = $"{drMySql.GetString("CostPrice")}";
                                GrdTrans[cUnitPrice.Index, i].Value = $"{FormatToDecimal($"{priceInclEmbedded}", 2, false)}";
                                GrdTrans[cTotal.Index, i].Value = $"{FormatToDecimal($"{priceInclEmbedded}", 2, false)}";
                                GrdTrans[cTaxRate.Index, i].Value = $"{vatRate}";
                                // TotalTax is used to calc total price, since it adds vat to the final amount
                                GrdTrans[cTotTax.Index, i].Value = $"{vatCalculatedPerRow}";
                                GrdTrans[cUnitTax.Index, i].Value = $"{vatCalculatedPerRow}";
                                GrdTrans[cProductID.Index, i].Value = $"{drMySql.GetString("ProductID")}";
                                GrdTrans[cQtyAvailable.Index, i].Value = $"{FormatQty(drMySql.GetDecimal("QtyAvailable"))}";
                                GrdTrans[cIsProduct.Index, i].Value = $"{drMySql.GetString("IsProduct")}";
                                GrdTrans[cWeight.Index,i].Value = $"{drMySql.GetString("Weight")}";
                                GrdTrans[cUOM.Index,i].Value = $"{drMySql.GetString("UnitOfMeasure")}";
                                GrdTrans[cGP.Index,i].Value = $"{FormatToDecimal($"{CalcGrossProfitPercentage(costPrice, sellingPrice)}", 2, false)}";
                                GrdTrans[cMinGP.Index,i].Value = $"{drMySql.GetString("MinGP")}";
                                GrdTrans[cMaxDiscount.Index,i].Value = $"{drMySql.GetString("MaxDiscount")}";
                                GrdTrans[cOrigUnitPrice.Index, i].Value = $"{FormatToDecimal($"{priceInclEmbedded}", 2, false)}";
                                if (priceInclOnPromotional != 0) GrdTrans[cIsOnPromotion.Index, i].Value = "1"; else GrdTrans[cIsOnPromotion.Index,i].Value = "0";

                                if (transType == TransType.SalesOrder) {
                                    GrdTrans[cQtySold.Index, i].Value = "0";
                                }

                                if (ShowSidePanelPicture) GrdTrans[cPicName.Index,i].Value = $"{drMySql.GetString("PictureName")}";
                                if (ShowSidePanelNote) GrdTrans[cNote.Index,i].Value = $"{drMySql.GetString("Note")}";
                                if (ShowSidePanelItemDetails) GrdTrans[cItemDetails.Index, i].Value = $"Qty Available: {FormatQty(drMySql.GetDecimal("QtyAvailable"))}";
                            }
                            drMySql.Close();

                            CalcNewRowTotal(i);
                            CalcTotalDue();
                        }
                    }
                }
            }
            else {
                // Just add the description of the linked items
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                cmmMySql.Parameters.AddWithValue("@MainItemID", itemID);
                cmmMySql.CommandText = "SELECT Description FROM linked_items WHERE LinkedItemID = 0 AND CompanyID = @CompanyID AND MainItemID = @MainItemID";
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows) {
                    int curRowIndex = index;
                    while (drMySql.Read()) {
                        GrdTrans.Rows.Insert(curRowIndex);
                        GrdTrans[cDescription.Index, curRowIndex].Value = $"{drMySql.GetString("Description")}";
                        curRowIndex = curRowIndex + 1;
                    }
                }
                drMySql.Close();
            }
        }

        private void GrdTrans_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            e.Control.KeyPress += new KeyPressEventHandler(GrdTrans_KeyPress);
        }

        private void GrdTrans_KeyPress(object sender, KeyPressEventArgs e) {
            if (GrdTrans.CurrentCell.ColumnIndex == cQty.Index || GrdTrans.CurrentCell.ColumnIndex == cDiscount.Index || GrdTrans.CurrentCell.ColumnIndex == cUnitPrice.Index || GrdTrans.CurrentCell.ColumnIndex == cTotal.Index || GrdTrans.CurrentCell.ColumnIndex == cGP.Index) {
                if (e.KeyChar == '.') {
                    //Only allow 1 decimal point
                    if (GrdTrans.CurrentCell.EditedFormattedValue.ToString().Contains('.')) e.Handled = true;
                }
                else if (e.KeyChar == '-') {
                    if (GrdTrans.CurrentCell.ColumnIndex == cQty.Index) {
                        if (GrdTrans.CurrentCell.EditedFormattedValue.ToString().Contains('-')) {
                            // Only allow 1 minus sign
                            e.Handled = true;
                        }
                        else {
                            if (allowNegativeQtys) e.Handled = false; else e.Handled = true;
                        }
                    }
                    else if (GrdTrans.CurrentCell.ColumnIndex == cDiscount.Index)
                        e.Handled = true;
                    else if (GrdTrans.CurrentCell.ColumnIndex == cUnitPrice.Index || GrdTrans.CurrentCell.ColumnIndex == cTotal.Index) {
                        // Items can never have a Negative Selling price
                        if (!isMultiUser & GrdTrans[cIsProduct.Index, GrdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString() == "0")
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }
                    else
                        e.Handled = true;
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
                    //only allow numbers, decimal etc
                    e.Handled = true;
                }
            }
        }

        private void FormatNumericTextBox(object sender, EventArgs e) {
            TextBox txt = (TextBox) sender;
            txt.Text = FormatToDecimal(txt.Text, 2, false);
        }

        private void ShowDefaultUnderCostMessage(string itemCode) {
            tConnectionStatus.Stop();
            ShowMessage($"Item {itemCode} is under cost", "The selling price is lower than its cost price", "&OK", string.Empty, true, false, false, MessageColor.Blue);
            tConnectionStatus.Start();
        }

        private void ShowDefaultOverQtyMessage(string itemCode, string qtyAvailable) {
            tConnectionStatus.Stop();
            ShowMessage($"The Available qty for Item {itemCode} is only {FormatQty(Convert.ToDecimal(qtyAvailable.Replace(" ", "")))}", "The qty that you are trying to sell is less then the available qty", "&OK", string.Empty, true, false, false, MessageColor.Blue);
            tConnectionStatus.Start();
        }

        private void RemoveSelectedGridItem() {
            // The CurrentRow will be null if there are no rows
            if (GrdTrans.Rows.Count > 1) {
                if (GrdTrans.CurrentRow.Index == GrdTrans.NewRowIndex)
                    GrdTrans.Rows.RemoveAt(GrdTrans.CurrentRow.Index - 1);
                else
                    GrdTrans.Rows.Remove(GrdTrans.CurrentRow);

                CalcTotalDue();

                if (GrdTrans.RowCount > 1) GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index]; else GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.NewRowIndex];
            }
        }

        private void CalcNewRowTotal(int rowIndex) {
            decimal unitPrice = Convert.ToDecimal($"{GrdTrans[cUnitPrice.Index,rowIndex].Value}".Replace(" ", ""));
            decimal unitTax = Convert.ToDecimal($"{GrdTrans[cUnitTax.Index,rowIndex].Value}".Replace(" ", ""));
            decimal qty = Convert.ToDecimal($"{GrdTrans[cQty.Index,rowIndex].Value}".Replace(" ", ""));

            GrdTrans[cTotal.Index, rowIndex].Value = $"{FormatToDecimal($"{unitPrice * qty}", 2, false)}";
            GrdTrans[cTotTax.Index, rowIndex].Value = $"{unitTax * qty}";

            Console.WriteLine("CalcNewRowTotal - Unit Tax: " + unitTax.ToString());
            Console.WriteLine("CalcNewRowTotal - Total Tax: " + (unitTax * qty).ToString());
        }

        private void CalcTotalDue() {
            decimal totTotal = 0;
            decimal totTax = 0;
            foreach (DataGridViewRow row in GrdTrans.Rows) {
                if ($"{GrdTrans[cTotal.Index,row.Index].EditedFormattedValue}".Length > 0) {
                    totTotal = totTotal + Convert.ToDecimal($"{GrdTrans[cTotal.Index,row.Index].Value}".Replace(" ", ""));
                    totTax = totTax + Convert.ToDecimal($"{GrdTrans[cTotTax.Index,row.Index].Value}".Replace(" ", ""));
                }
            }

            if (!confShowExcl) {
                totTotal -= totTax;
            }

            LblSubTotal_Label.Visible = true;
            LblTrans_SubTotal.Visible = true;
            LblTotVAT_Label.Visible = true;
            LblTrans_TotalVat.Visible = true;

            LblTrans_SubTotal.Text = FormatToDecimal($"{totTotal}", 2, false);
            LblTrans_TotalVat.Text = FormatToDecimal($"{totTax}", 2, false);

            LblTotal_Label.Text = "Total";
            if (transType == TransType.CashInvoice)
                LblTrans_Total.Text = FormatToDecimal($"{RoundOffValue(totTotal + totTax)}", 2, false);
            else
                LblTrans_Total.Text = FormatToDecimal($"{totTotal + totTax}", 2, false);

            Console.WriteLine("CalcTotalDue - Total Tax: " + totTax.ToString());
        }

        private void SetCurrentCellAfterItemInsert(int Index) {
            if (afterAddingItemToGrid == AfterAddingItemToGrid.NewLine) {
                // The new line's first cell once the key that added the item is done, as the queued
                // {HOME}{PGDN} did (under Mono SendKeys does not deliver them).
                BeginInvoke((Action)(() => GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.RowCount - 1]));
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.QtyColumn) {
                GrdTrans.CurrentCell = GrdTrans[cQty.Index,Index];
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.PriceColumn) {
                if (transType == TransType.IBT)
                    GrdTrans.CurrentCell = GrdTrans[cQty.Index,Index];
                else
                    GrdTrans.CurrentCell = GrdTrans[cUnitPrice.Index,Index];
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.DescriptionColumn) {
                GrdTrans.CurrentCell = GrdTrans[cDescription.Index,Index];
            }
        }

        private string FormatToDecimal(string input, int decimalsRequired, bool trimSpaces) {
            if (input.Length > 0) {
                try {
                    decimal myNumber = Convert.ToDecimal(input.Replace(" ", ""));
                    string decimals = "".PadRight(decimalsRequired, '0');
                    if (trimSpaces)
                        return myNumber.ToString("# ### ##0." + decimals).Trim();
                    else
                        return myNumber.ToString("# ### ##0." + decimals);
                }
                catch {
                    if (trimSpaces)
                        return string.Format("{0:F" + decimalsRequired + "}", 0).Trim();
                    else
                        return string.Format("{0:F" + decimalsRequired + "}", 0);
                }
            }
            else
                return "0.00";
        }

        private string FormatQty(decimal input) {
            try {
                return $"{input.ToString("#,0." + strFormat, nfi)}";
            }
            catch {
                return $"{string.Format("{0:0." + strFormat + "}", 0)}";
            }
        }

        private decimal GetOverrideUnitPriceExcl(decimal defaultUnitPriceExcl, decimal costPriceExcl) {
            decimal overriddenUnitPriceExcl = defaultUnitPriceExcl;
            if (overrideRule == OverrideRules.FixedDiscount) {
                // Apply Discount % to amount:
                overriddenUnitPriceExcl = defaultUnitPriceExcl - (defaultUnitPriceExcl * (overrideValue / 100));
            }
            else if (overrideRule == OverrideRules.FixedGrossProfit) {
                // Calc Fixed Gross Profit to add to CostPrice:
                decimal percToCharge = overrideValue / 100 / (1 - (overrideValue / 100));
                overriddenUnitPriceExcl = costPriceExcl * (1 + percToCharge);
            }
            return overriddenUnitPriceExcl;
        }

        private decimal RoundOffValue(decimal value) {
            if (roundToValue > 0) {
                if (value != 0) {
                    string[] strAmount = value.ToString().Split('.');   // split at place where amounts > 1 rand and decimals smaller then 1 anrand
                    decimal amount = Convert.ToDecimal(strAmount[1].Substring(0, 2));   // Get only 2 digits for the cents

                    int halfOrUp = (int) Math.Floor(amount / roundToValue) * roundToValue;

                    if (amount < 10) {
                        return Convert.ToDecimal($"{strAmount[0]}" + ".0" + $"{halfOrUp}".Replace(" ", ""));
                    }
                    else {
                        return Convert.ToDecimal($"{strAmount[0]}" + "." + $"{halfOrUp}".Replace(" ", ""));
                    }
                }
                else
                    return value;
            }
            else
                return value;
        }

        private int GetRowIndexforItem() {
            int indexToReturn = -1;
            // Last Row item entry
            if ($"{GrdTrans[cItemCode.Index,GrdTrans.CurrentRow.Index].EditedFormattedValue}".Length > 0)
                indexToReturn = GrdTrans.CurrentRow.Index;
            else if (GrdTrans.CurrentRow.Index > 0) {
                if ($"{GrdTrans[cItemCode.Index,GrdTrans.CurrentRow.Index - 1].EditedFormattedValue}".Length > 0)
                    indexToReturn = GrdTrans.CurrentRow.Index - 1;
                else if (GrdTrans.CurrentRow.Index > 1 && $"{GrdTrans[cItemCode.Index,GrdTrans.CurrentRow.Index - 2].EditedFormattedValue}".Length > 0)
                    indexToReturn = GrdTrans.CurrentRow.Index - 2;
            }
            return indexToReturn;
        }

        private void ChangeItemQty(bool increment) {
            int currentIndex = GetRowIndexforItem();
            if (currentIndex >= 0) {
                decimal qty = Convert.ToDecimal($"{GrdTrans[cQty.Index, currentIndex].EditedFormattedValue}".Replace(" ", ""));
                if (increment) {
                    if (qty < 0)
                        qty -= 1;
                    else
                        if (qty >= 1) qty += 1;
                }
                else {
                    if (qty >= 2)
                        qty -= 1;
                    else
                        if (qty <= -2) qty += 1;
                }
                GrdTrans[cQty.Index,currentIndex].Value = qty.ToString();
                CalcNewRowTotal(currentIndex);
                CalcTotalDue();
                if (ShowSidePanelItemDetails) UpdateSidePanelItemDetails(currentIndex);
            }
        }

        private decimal CalcGrossProfitPercentage(decimal costPrice, decimal sellingPrice) {
            if (sellingPrice == 0)
                return 0;
            else
                return ((sellingPrice - costPrice) / sellingPrice) * 100;
        }

        private decimal CalcSellingPrice(decimal costPrice, decimal grossProfitPercentage) {
            if (grossProfitPercentage == 0)
                return 0;
            else
                return (costPrice / (1 - (grossProfitPercentage / 100)));
        }

        private void OptClientSearch_ClientsOwing_WalkIns_Click(object sender, EventArgs e) {
            SearchForClients();
        }

        private void OptClientSearch_AllClients_Regulars_Click(object sender, EventArgs e) {
            SearchForClients();
        }

        private void TxtClientSearch_TextChanged(object sender, EventArgs e) {
            if (TabControl.SelectedTab == TabPage_ClientSearch) {
                SearchForClients();
            }
        }

        private void TxtClientSearch_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (grdClients.RowCount == 1) {
                    SetSelectedClientVariablesFromClientSearch(transType);

                    if (transType == TransType.Journal) {
                        PrepareScreenLayout(ScreenLayout.Journal);
                        TxtJnlAmount.Focus();
                    }
                    else if (transType == TransType.ReceiptAccount) {
                        GetTransactionsDue();
                    }
                    else if (transType == TransType.Deposit) {
                        AddSelectedClientToDepositScreen();
                    }
                    else {
                        AddSelectedClientToMainScreen();
                    }
                }
                else {
                    SearchForClients();
                }
            }
        }

        private void GrdClients_Enter(object sender, EventArgs e) {
            grdClients.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdClients.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void GrdClients_Leave(object sender, EventArgs e) {
            grdClients.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdClients.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        private void GrdClients_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (BtnNavBar_Next.Visible)
                BtnNavBar_Next.PerformClick();
            else
                BtnNavBar_Edit.PerformClick();
        }
    }
}
