/*
 * Handles keyboard and focus input for the item-entry form and the commands behind its group
 * lists. Numeric boxes accept only digits, Backspace and, for price boxes, at most one decimal
 * point. Several combo boxes turn typed letters into capitals. Price boxes are blanked on entry
 * when they hold zero and rewritten through fmtStr when focus leaves. Choosing a commodity refills
 * the item groups from cmdR, and choosing a group refills catalogue codes and contents, proposes
 * the next item code and locks or unlocks the opening-stock boxes. The txtDiscountW_* handlers and
 * a few others are shared, telling their boxes apart by sender, so a box gets their behaviour only
 * when its events are routed to them. Removal runs a delete command on cmdW inside a transaction
 * after two confirmations and a deletion check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace School
{
    public partial class ItemsManagement : System.Windows.Forms.Form
    {
        /// <summary>
        /// Does nothing; txtDiscountW_KeyPress holds a txtSp3W branch that filters keys when that
        /// box is the sender.
        /// </summary>
        private void txtSp3W_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Left empty; the txtMwp branch of txtDiscountW_KeyPress does the filtering when txtMwp is
        /// the sender.
        /// </summary>
        private void txtMwp_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Shared key filter for the price, rate and discount boxes. The sender tests form one
        /// else-if chain, so at most one branch runs per key. Setting e.Handled drops the key
        /// before it reaches the box. It is set when the key is not a digit, not Backspace (code 8)
        /// and not '.'. It is also set when the key is '.' and the box text already holds a period.
        /// Example: with "12.5" in txtMrp, '.' and 'a' are dropped and '7' passes, giving "12.57".
        /// </summary>
        private void txtDiscountW_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ((sender == txtDiscountW))
                {
                    // The first test rejects anything outside digits, Backspace and the period.
                    // The else-if runs only for an accepted key and rejects a second period.
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ((".")))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtDiscountW.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
                else if ((sender == txtPurRate))
                {
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ((".")))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtPurRate.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
                else if ((sender == txtSp1W))
                {
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ((".")))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtSp1W.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
                else if ((sender == txtSp2W))
                {
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ((".")))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtSp2W.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
                else if ((sender == txtSp3W))
                {
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ((".")))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtSp3W.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
                else if ((sender == txtMwp))
                {
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ((".")))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtMwp.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
                else if ((sender == txtDiscountW))
                {
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ((".")))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtDiscountW.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
                else if ((sender == txtSp1))
                {
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ((".")))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtSp1.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
                else if ((sender == txtSp2))
                {
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ((".")))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtSp2.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
                else if ((sender == txtSp3))
                {
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ((".")))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtSp3.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
                else if ((sender == txtMrp))
                {
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ((".")))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtMrp.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
                else if ((sender == txtDiscount))
                {
                    if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != ("."))))
                    {
                        e.Handled = true;
                    }
                    else if (((txtDiscount.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == ("."))))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (System.Exception exc)
            {
            }
        }

        /// <summary>
        /// Whole numbers only: digits and Backspace pass, and a period is rejected, unlike the
        /// price boxes.
        /// </summary>
        private void txtUnitRatio_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// txtSp1, txtSp2, txtSp3, txtMrp and txtDiscount each have a branch in
        /// txtDiscountW_KeyPress; these per-box handlers are empty.
        /// </summary>
        private void txtSp1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtSp2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtSp3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtMrp_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtDiscount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Opening stock takes whole numbers only; the same digit-and-Backspace rule is used for
        /// txtOpStock, txtReorderLelvel and txtOpStockSub below.
        /// </summary>
        private void txtOpStockA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8)))
            {
                e.Handled = true;
            }
        }

        private void txtOpStock_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8)))
            {
                e.Handled = true;
            }
        }

        private void txtReorderLelvel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits, Backspace and periods pass. The number of periods is not limited here, so
        /// whether the text is a valid number is only settled where it is later parsed.
        /// </summary>
        private void txtCommision_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (e.KeyChar != '.')))
            {
                e.Handled = true;
            }
        }

        private void txtOpStockSub_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writing e.KeyChar back replaces the character the combo box receives, so a lower-case
        /// letter arrives as a capital. ToUpper follows the current culture, and control keys such
        /// as Backspace come back unchanged.
        /// </summary>
        private void cmbCommidity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());     //to Upper for all key press
        }

        private void cmbCategory_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());     //to Upper for all key press
        }

        /// <summary>
        /// Shared by cmbUnitR and cmbUnitP, told apart by sender. Enter only moves focus on: to
        /// txtUnitRatio from cmbUnitR, or to txtSp1 from cmbUnitP. Other keys are upper-cased.
        /// While the box is still empty, a listed letter code is swallowed and the whole unit name
        /// is written instead. Example: the 'D' key (code 68) in an empty cmbUnitP fills DOZEN and
        /// sets txtUnitRatio to 12.
        /// </summary>
        private void cmbUnitR_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string s1 = "";

            // 13 is the Enter character. Returning here keeps Enter out of the upper-casing and
            // the letter matching below.
            if ((e.KeyChar == 13))
            {
                if (sender == cmbUnitR)
                {
                    txtUnitRatio.Focus();
                }
                else
                {
                    txtSp1.Focus();
                }
                return;
            }

            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());     //to Upper for all key press

            if ((sender == cmbUnitR))
            {
                s1 = cmbUnitR.Text;
            }
            else
            {
                s1 = cmbUnitP.Text;
            }
            // The shortcut applies only while the box text is empty. Once any text is present,
            // keys pass through after upper-casing.
            if ((s1.Equals("")))
            {
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
                int charS = e.KeyChar;

                // Each matched case sets e.Handled, so the letter is not typed after the full
                // name. Codes 67, 79 and any unlisted key leave s1 empty and e.Handled false. The
                // box text is then set to empty again and the key itself still reaches the box.
                switch (charS)
                {
                    case 78:
                        s1 = "NUMBER";
                        e.Handled = true;
                        break;
                    case 68:
                        s1 = "DOZEN";
                        e.Handled = true;
                        break;
                    case 80:
                        s1 = "PIECE";
                        e.Handled = true;
                        break;
                    case 66:
                        s1 = "BOX";
                        e.Handled = true;
                        break;
                    case 71:
                        s1 = "GRAM";
                        e.Handled = true;
                        break;
                    case 77:
                        s1 = "MG";
                        e.Handled = true;
                        break;
                    case 67:
                        break;
                    case 79:
                        break;
                    default:
                        break;
                }

                // The chosen name is written straight into the box's Text. Only cmbUnitP with
                // DOZEN also presets the ratio; cmbUnitR never touches txtUnitRatio here.
                if ((sender == cmbUnitR))
                {
                    cmbUnitR.Text = s1;
                }
                else
                {
                    cmbUnitP.Text = s1;
                    if ((s1 == ("DOZEN")))
                    {
                        txtUnitRatio.Text = "12";
                    }
                }
            }
        }

        private void cmbsize_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());     //to Upper for all key press
        }

        private void cmbColor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());     //to Upper for all key press
        }

        private void cmbSupplier_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());     //to Upper for all key press
        }

        private void cmbType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());     //to Upper for all key press
        }

        private void cmbManufactuer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());     //to Upper for all key press
        }

        private void cmbRackNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());     //to Upper for all key press
        }

        /// <summary>
        /// Same rule as txtCommision_KeyPress. Text with more than one period is caught when
        /// txtValue_Leave parses it.
        /// </summary>
        private void txtValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8) && (e.KeyChar != '.')))
            {
                e.Handled = true;
            }
        }

        private void btExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reacts to a commodity choice only once formLoaded is true, so changes made during form
        /// setup are ignored. The item-group list is always emptied first. Unless the placeholder
        /// is chosen, the list is refilled from the select_itemsGroup_all_on_commodity command on
        /// cmdR, and the catalogue label is marked when the commodity requires a catalogue code.
        /// Any exception shows its message, leaving the lists as far as they were filled.
        /// </summary>
        private void cmbCommidity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;

            if (formLoaded)
            {
                try
                {
                    cmbItemGroup.Items.Clear();
                    g1.DataSource = null;
                    
                    // The placeholder "-Select One-" means no commodity is chosen, so the group
                    // list stays empty.
                    if (!(cmbCommodity.Text.Equals("-Select One-")))
                    {
                        cmdR.CommandText = "select_itemsGroup_all_on_commodity";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity.Text;
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbItemGroup.Items.Add(dr["category"].ToString());
                        }
                        // An open SqlDataReader keeps its connection busy for other commands, so
                        // it is closed before the next query runs.
                        dr.Close();

                        // Appending the placeholder last means a commodity with exactly one group
                        // gives a count of 2. That group is then selected outright at index 0,
                        // which raises the combo box's SelectedIndexChanged event. With groups A
                        // and B the count is 3 and only the placeholder text is shown. With no
                        // groups the count is 1 and the placeholder is shown.
                        cmbItemGroup.Items.Add("-Select One-");            //add as last item
                        if ((cmbItemGroup.Items.Count == 2))
                        {
                            cmbItemGroup.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbItemGroup.Text = "-Select One-";
                        }
                        // Doubling single quotes keeps a name containing an apostrophe inside the
                        // quoted literal of the condition string. ccMust equal to "Y" prefixes the
                        // label with "* "; any other value leaves the plain label.
                        string strK = DbModule.getSingleFieldT("commodities", "ccMust", "commodity='" + cmbCommodity.Text.Replace("'", "''") + "'");
                        lblCatelogCode.Text = (strK.Equals(("Y")) ? ("* ") : ("")) + ("Catalogue/MIC No");
                    }
                }
                catch (System.Exception exc)
                {
                    System.Windows.Forms.MessageBox.Show(exc.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Loads everything tied to an item group, only once formLoaded is true and while the group
        /// text is not the placeholder. It fills catalogue codes and content remarks from two
        /// commands on cmdR, then proposes the next item code, then sets whether opening stock may
        /// be typed, and finally calls fillItemDetails with the group name. An exception anywhere
        /// shows its message and skips the remaining steps. The catalogue list is cleared even when
        /// the placeholder is chosen, but cmbContent is only cleared inside the if.
        /// </summary>
        private void cmbItemGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            string s1 = "0";
            string strK = "N";

            if (formLoaded)
            {
                try
                {
                    cmbCatelogCode.Items.Clear();
                    g1.DataSource = null;

                    if (!(cmbItemGroup.Text.Equals("-Select One-")))
                    {
                        cmdR.CommandText = "select_all_catelogcode_on_itemsgroup";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pItemmsGroup", SqlDbType.VarChar).Value = cmbItemGroup.Text;
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbCatelogCode.Items.Add(dr["catelogcode"].ToString());
                        }
                        dr.Close();

                        cmbContent.Items.Clear();
                        cmdR.CommandText = "select_all_content_on_itemGroup";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pItemmsGroup", SqlDbType.VarChar).Value = cmbItemGroup.Text;
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbContent.Items.Add(dr["fcontent"].ToString());
                        }
                        dr.Close();
                        // Two lookups: first the group's igId, then the highest itemId within that
                        // igId. The shown code is that maximum plus one, so a group whose largest
                        // itemId is 41 proposes 42. itemId is counted within a group, since the
                        // maximum is filtered by igId. If the returned text is not an integer,
                        // int.Parse throws and the catch skips the lock settings and
                        // fillItemDetails.
                        s1 = DbModule.getSingleFieldT("itemsGroup", "igId", "itemGroup='" + cmbItemGroup.Text.Replace("'", "''") + "'");
                        s1 = DbModule.getSingleFieldT("itemsMaster", "max(itemId)", "igId=" + s1);
                        txtCode.Text = (int.Parse(s1) + 1).ToString();
                        strK = DbModule.getSingleFieldT("itemsGroup", "bhMust", "itemGroup='" + cmbItemGroup.Text.Replace("'", "''") + "'");
                        // bhMust equal to "Y" makes the opening stock, sub-unit stock and value
                        // boxes read-only. Any other value reopens them, so every group change
                        // resets all three.
                        if (strK.Equals(("Y")))
                        {
                            txtOpStockA.ReadOnly = true;
                            txtOpStockSub.ReadOnly = true;
                            txtValue.ReadOnly = true;
                        }
                        else
                        {
                            txtOpStockA.ReadOnly = false;
                            txtOpStockSub.ReadOnly = false;
                            txtValue.ReadOnly = false;
                        }
                        fillItemDetails(cmbItemGroup.Text);
                    }
                }
                catch (System.Exception exc)
                {
                    System.Windows.Forms.MessageBox.Show(exc.Message.ToString());
                }
            }
        }

        private void txtSp1_Leave(object sender, System.EventArgs e)
        {
        }

        private void txtSp2_Leave(object sender, System.EventArgs e)
        {
        }

        private void txtSp3_Leave(object sender, System.EventArgs e)
        {
        }

        private void txtMrp_Leave(object sender, System.EventArgs e)
        {
        }

        private void txtDiscount_Leave(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// No reformatting on leave for opening stock; the KeyPress handlers already limit these
        /// boxes to whole numbers.
        /// </summary>
        private void txtOpStockA_Leave(object sender, System.EventArgs e)
        {

        }

        private void txtOpStockSub_Leave(object sender, System.EventArgs e)
        {

        }

        private void txtValue_Leave(object sender, System.EventArgs e)
        {
            // An empty box becomes 0 formatted with fmtStr. Non-numeric text (such as two decimal
            // points) is shown as an error in a message box and left unchanged.
            try
            {
                txtValue.Text = ((txtValue.Text != ("")) ?
                (string.Format(fmtStr, float.Parse(txtValue.Text))) : (string.Format(fmtStr, float.Parse("0"))));
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message.ToString());
            }
        }

        private void txtReorderLelvel_Leave(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Same normalising rule as txtValue_Leave, applied to txtCoCommision: empty text becomes
        /// zero and other text is parsed as a float and rewritten through fmtStr.
        /// </summary>
        private void txtCoCommision_Leave(object sender, System.EventArgs e)
        {
            try
            {
                txtCoCommision.Text = ((txtCoCommision.Text != ("")) ?
                (string.Format(fmtStr, float.Parse(txtCoCommision.Text))) : (string.Format(fmtStr, float.Parse("0"))));
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message.ToString());
            }
        }

        private void txtSp1W_Leave(object sender, System.EventArgs e)
        {
        }

        private void txtSp2W_Leave(object sender, System.EventArgs e)
        {
        }

        private void txtSp3W_Leave(object sender, System.EventArgs e)
        {
        }

        private void txtMwp_Leave(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Counterpart of txtDiscountW_Enter for the same price boxes. The branch matching sender
        /// writes zero through fmtStr when the box is empty; otherwise it parses the text as a
        /// float and rewrites it with fmtStr. A box holding only "." passes the key filter but
        /// fails float.Parse here. The message is then shown and the "." stays in the box. The
        /// tests are separate ifs rather than an else-if chain.
        /// </summary>
        private void txtDiscountW_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (sender == txtDiscountW)
                {
                    if ((txtDiscountW.Text.Equals("")))
                    {
                        // The empty case passes the integer 0, while the other path passes a
                        // float; both go through the same fmtStr.
                        txtDiscountW.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtDiscountW.Text = string.Format(fmtStr, float.Parse(txtDiscountW.Text));
                    }

                }
                if (sender == txtPurRate)
                {
                    if ((txtPurRate.Text.Equals("")))
                    {
                        txtPurRate.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtPurRate.Text = string.Format(fmtStr, float.Parse(txtPurRate.Text));
                    }

                }
                if (sender == txtSp1W)
                {
                    if ((txtSp1W.Text.Equals("")))
                    {
                        txtSp1W.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtSp1W.Text = string.Format(fmtStr, float.Parse(txtSp1W.Text));
                    }

                }
                if (sender == txtSp2W)
                {
                    if ((txtSp2W.Text.Equals("")))
                    {
                        txtSp2W.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtSp2W.Text = string.Format(fmtStr, float.Parse(txtSp2W.Text));
                    }

                }
                if (sender == txtSp3W)
                {
                    if ((txtSp3W.Text.Equals("")))
                    {
                        txtSp3W.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtSp3W.Text = string.Format(fmtStr, float.Parse(txtSp3W.Text));
                    }

                }
                if (sender == txtMwp)
                {
                    if ((txtMwp.Text.Equals("")))
                    {
                        txtMwp.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtMwp.Text = string.Format(fmtStr, float.Parse(txtMwp.Text));
                    }

                }
                if (sender == txtDiscountW)
                {
                    if ((txtDiscountW.Text.Equals("")))
                    {
                        txtDiscountW.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtDiscountW.Text = string.Format(fmtStr, float.Parse(txtDiscountW.Text));
                    }

                }
                if (sender == txtSp1)
                {
                    if ((txtSp1.Text.Equals("")))
                    {
                        txtSp1.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtSp1.Text = string.Format(fmtStr, float.Parse(txtSp1.Text));
                    }

                }
                if (sender == txtSp2)
                {
                    if ((txtSp2.Text.Equals("")))
                    {
                        txtSp2.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtSp2.Text = string.Format(fmtStr, float.Parse(txtSp2.Text));
                    }

                }
                if (sender == txtSp3)
                {
                    if ((txtSp3.Text.Equals("")))
                    {
                        txtSp3.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtSp3.Text = string.Format(fmtStr, float.Parse(txtSp3.Text));
                    }

                }
                if (sender == txtMrp)
                {
                    if ((txtMrp.Text.Equals("")))
                    {
                        txtMrp.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtMrp.Text = string.Format(fmtStr, float.Parse(txtMrp.Text));
                    }

                }
                if (sender == txtDiscount)
                {
                    if ((txtDiscount.Text.Equals("")))
                    {
                        txtDiscount.Text = (string.Format(fmtStr, 0));
                    }
                    else
                    {
                        txtDiscount.Text = string.Format(fmtStr, float.Parse(txtDiscount.Text));
                    }

                }
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message.ToString());
            }
        }

        /// <summary>
        /// Settles the ratio when focus leaves the box. cmbUnitR of NO or PIECE with cmbUnitP of
        /// DOZEN forces 12. Identical unit texts force 1, which includes both still at "-Select
        /// One-". Otherwise only an empty box becomes 0, so a typed ratio survives. Examples: PIECE
        /// with BOX and empty text gives "0"; PIECE with PIECE gives "1" whatever was typed.
        /// </summary>
        private void txtUnitRatio_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((cmbUnitR.Text == "NO" || cmbUnitR.Text == "PIECE") && (cmbUnitP.Text == "DOZEN"))
                {
                    txtUnitRatio.Text = "12";
                }
                else
                {
                    if (cmbUnitR.Text == cmbUnitP.Text)
                    {
                        txtUnitRatio.Text = "1";
                    }
                    else
                    {
                        if (txtUnitRatio.Text.Equals(""))
                        {
                            txtUnitRatio.Text = "0";
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message.ToString());
            }
        }

        /// <summary>
        /// Clears the grid and resets commodity and group. newCode is false, so txtCode is left
        /// empty rather than given a proposed number.
        /// </summary>
        private void btClear_Click(object sender, System.EventArgs e)
        {
            clearControls(true, true, false);
        }

        /// <summary>
        /// Deletes the item held in clickedId from the chosen group. Only loginLocationId 1 may
        /// remove; other locations get an error, the control panel is disabled and lblClose is
        /// shown. Nothing happens when group, item name or commodity is empty or clickedId is 0.
        /// After two Yes answers, DbModule.check4Deletion must return "Y" before the delete runs.
        /// Any other result names, in the message, the kind of entry that blocks removal.
        /// </summary>
        private void btRemove_Click(object sender, System.EventArgs e)
        {
            string s1 = "";
            string str = "";
            int iggId = 0;

            if ((DbModule.loginLocationId != 1))
            {
                MessageBox.Show("Log onto HO/Office for Product Management..", "Access Denied!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                gpbControlPanel1.Enabled = false;
                lblClose.Visible = true;
                return;
            }
            if ((cmbItemGroup.Text.Equals("")) || (txtItemName.Text.Equals("")) || (cmbCommodity.Text.Equals("")) || (clickedId == 0))
            {
                return;
            }
            SqlTransaction tr;

            try
            {
                // A failed group lookup shows the message and leaves iggId at 0. That value is
                // then passed to both the deletion check and the delete.
                iggId = int.Parse(DbModule.getSingleFieldT("itemsGroup", "igId", "itemGroup='" + cmbItemGroup.Text.Replace("'", "''") + "'"));
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
            if (MessageBox.Show("Delete Items Details?", txtItemName.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", txtItemName.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        // The check receives the table, the item id and a condition on the group
                        // id.
                        s1 = DbModule.check4Deletion("itemsMaster", clickedId.ToString(), "igId=" + iggId);
                        if (s1 == ("Y"))
                        {
                            // A command on a SqlConnection with an open local transaction must be
                            // enrolled in it before it executes. That is why the transaction from
                            // DbModule.con is assigned to cmdW before the delete.
                            tr = DbModule.con.BeginTransaction();
                            cmdW.Transaction = tr;
                            try
                            {
                                cmdW.CommandText = "delete_itemsDetails";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = clickedId;
                                cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = iggId;
                                cmdW.ExecuteNonQuery();
                                // Commit happens only after delete_itemsDetails succeeds. Any
                                // exception from the delete rolls the transaction back in the
                                // catch below.
                                tr.Commit();
                                MessageBox.Show("OK, Removed..");
                            }
                            catch (System.Exception exc)
                            {
                                tr.Rollback();
                                MessageBox.Show(exc.Message.ToString());
                            }
                        }
                        else
                        {
                            str = "One/more " + s1 + " entries exist[s], Cannot be removed..";
                            MessageBox.Show(str, txtItemName.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (System.Exception exc)
                    {
                        MessageBox.Show(exc.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Returns the entry fields to their defaults. Price boxes become "0.00", stock and ratio
        /// boxes "0", most combo boxes "-Select One-" or empty, and the remarks and Arabic boxes
        /// their placeholder texts. cleargrid empties the grid, clearCommodityCategory resets
        /// commodity and group, and newCode proposes the next item code for the current group. Add
        /// is enabled and Edit and Remove disabled, so the form is ready for a new item. An
        /// exception shows its message and leaves the later fields unreset.
        /// </summary>
        private void clearControls(bool cleargrid, bool clearCommodityCategory, bool newCode)
        {
            string s1 = "0";

            try
            {
                cmbCatelogCode.Text = "";
                cmbColor.Text = "-Select One-";
                cmbMaker.Text = "-Select One-";
                cmbRackNo.Text = "-Select One-";
                cmbWarranty.Text = "";
                cmbType.Text = "-Select One-";
                txtCoCommision.Text = "0.00";
                cmbSize.Text = "";
                txtDiscount.Text = "0.00";
                txtDiscountW.Text = "0.00";
                txtItemName.Text = "";
                txtMrp.Text = "0.00";
                txtMwp.Text = "0.00";
                txtOpStock.Text = "0";
                txtOpStockA.Text = "0";
                txtOpStockSub.Text = "0";
                txtPurRate.Text = "0.00";
                cmbContent.Text = "-Remarks-";
                txtReorderLevel.Text = "0";
                txtValue.Text = "0.00";
                txtSp1.Text = "0.00";
                txtSp1W.Text = "0.00";
                txtSp2.Text = "0.00";
                txtSp2W.Text = "0.00";
                txtSp3.Text = "0.00";
                txtSp3W.Text = "0.00";
                txtUnitRatio.Text = "0";
                txtArabic.Text = "-In Arabic-";
                txtOldCatelogCode.Text = "";

                //if for civil/pm..
                txtCode.Text = "";
                // this.Tag must be set: a null Tag throws here, and the catch then skips
                // everything after it. For manpower, equipment and civil forms the ratio defaults
                // to 1 instead of 0.
                if ((this.Tag.ToString() == "manpower") || (this.Tag.ToString() == "equipment") || (this.Tag.ToString() == "civil"))
                {
                    txtUnitRatio.Text = "1";
                }
                // The new code is worked out from cmbItemGroup's current text before the group is
                // reset below. When both flags are true, the code therefore comes from the
                // previously chosen group.
                if (newCode)
                {
                    s1 = DbModule.getSingleFieldT("itemsGroup", "igId", "itemGroup='" + cmbItemGroup.Text.Replace("'", "''") + "'");
                    s1 = DbModule.getSingleFieldT("itemsMaster", "max(itemId)", "igId=" + s1);
                    txtCode.Text = (int.Parse(s1) + 1).ToString();
                }
                if (clearCommodityCategory)
                {
                    cmbCommodity.Text = "-Select One-";
                    cmbItemGroup.Text = "-Select One-";
                }

                // Both unit boxes start at the placeholder. A dfUnit other than "-Select One-"
                // then overrides both with ratio 1. This comes after the Tag rule, so the ratio
                // ends as 1 in either case.
                cmbUnitP.Text = "-Select One-";
                cmbUnitR.Text = cmbUnitP.Text;
                cmbEleCode.Text = "-Select One-";
                
                if (!(dfUnit.Equals("-Select One-")))
                {
                    cmbUnitP.Text = dfUnit;
                    cmbUnitR.Text = dfUnit;
                    txtUnitRatio.Text = "1";
                }
                if (cleargrid)
                {
                    g1.DataSource = null;
                }
                btnAdd.Enabled = true;
                btnEdit.Enabled = false;
                btRemove.Enabled = false;
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }
        /// <summary>
        /// Opens UnitManagement modally, then reads the select_tempMasters rows for loginUserId.
        /// Each row whose tableName is "units" has its fdata appended to both unit lists, and rows
        /// for other tables are skipped. The read runs even when the dialog threw, and the lists
        /// are appended to without being cleared first.
        /// </summary>
        private void btnUnit_Click(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            string s1 = "";
            string s2 = "";
            
            try
            {
                UnitManagement fa111 = new UnitManagement();
                fa111.ShowDialog();
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
            
            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    s1 = dr["tableName"].ToString();
                    s2 = dr["fdata"].ToString();
                    if (s1.Equals("units"))
                    {
                        cmbUnitR.Items.Add(s2);
                        cmbUnitP.Items.Add(s2);
                    }
                }
                dr.Close();
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }

        /// <summary>
        /// Opens Miscellaneous modally with Tag "NA", then reads the same select_tempMasters rows
        /// for loginUserId. Each row goes by tableName into cmbSize, cmbColor, cmbType or
        /// cmbWarranty; other table names are ignored. Items are appended to the existing lists.
        /// </summary>
        private void btRefresh_Click(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            string s1 = "";
            string s2 = "";

            try
            {
                Miscellaneous fa111 = new Miscellaneous();
                fa111.Tag = "NA";
                fa111.ShowDialog();
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    s1 = dr["tableName"].ToString();
                    s2 = dr["fdata"].ToString();
                    if (s1.Equals("sizes"))
                    {
                        cmbSize.Items.Add(s2);
                    }
                    else if (s1.Equals("colors"))
                    {
                        cmbColor.Items.Add(s2);
                    }
                    else if (s1.Equals("types"))
                    {
                        cmbType.Items.Add(s2);
                    }
                    else if (s1.Equals("warranties"))
                    {
                        cmbWarranty.Items.Add(s2);
                    }
                }
                dr.Close();
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }

        /// <summary>
        /// While cmbUnitR still shows the placeholder, it copies cmbUnitP. For manpower, equipment
        /// and civil forms it always copies cmbUnitP and the ratio becomes 1. Otherwise a unit
        /// already chosen in cmbUnitR is kept.
        /// </summary>
        private void cmbUnitP_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if ((cmbUnitR.Text.Equals("-Select One-")))
                {
                    cmbUnitR.Text = cmbUnitP.Text;
                }
                else if ((this.Tag.ToString() == "manpower") || (this.Tag.ToString() == "equipment") || (this.Tag.ToString() == "civil"))
                {
                    cmbUnitR.Text = cmbUnitP.Text;
                    txtUnitRatio.Text = "1";
                }
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }

        /// <summary>
        /// A price box that gains focus holding zero, such as "0.00", is emptied so typing starts
        /// fresh, and txtDiscountW_Leave writes zero back if it is left empty. Non-zero text is
        /// kept. &amp;&amp; evaluates float.Parse only for the box that is the sender, so only that
        /// box's text can throw. Text float.Parse rejects, such as "", shows the message and stays
        /// as it is.
        /// </summary>
        private void txtDiscountW_Enter(object sender, System.EventArgs e)
        {
            try
            {
                if ((sender == txtDiscountW) && (float.Parse(txtDiscountW.Text) == 0))
                {
                    txtDiscountW.Text = "";
                }
                if ((sender == txtPurRate) && (float.Parse(txtPurRate.Text) == 0))
                {
                    txtPurRate.Text = "";
                }
                if ((sender == txtSp1W) && (float.Parse(txtSp1W.Text) == 0))
                {
                    txtSp1W.Text = "";
                }
                if ((sender == txtSp2W) && (float.Parse(txtSp2W.Text) == 0))
                {
                    txtSp2W.Text = "";
                }
                if ((sender == txtSp3W) && (float.Parse(txtSp3W.Text) == 0))
                {
                    txtSp3W.Text = "";
                }
                if ((sender == txtMwp) && (float.Parse(txtMwp.Text) == 0))
                {
                    txtMwp.Text = "";
                }
                if ((sender == txtDiscountW) && (float.Parse(txtDiscountW.Text) == 0))
                {
                    txtDiscountW.Text = "";
                }
                if ((sender == txtSp1) && (float.Parse(txtSp1.Text) == 0))
                {
                    txtSp1.Text = "";
                }
                if ((sender == txtSp2) && (float.Parse(txtSp2.Text) == 0))
                {
                    txtSp2.Text = "";
                }
                if ((sender == txtSp3) && (float.Parse(txtSp3.Text) == 0))
                {
                    txtSp3.Text = "";
                }
                if ((sender == txtMrp) && (float.Parse(txtMrp.Text) == 0))
                {
                    txtMrp.Text = "";
                }
                if ((sender == txtDiscount) && (float.Parse(txtDiscount.Text) == 0))
                {
                    txtDiscount.Text = "";
                }
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }

        private void cmbCatelogCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());     //to Upper for all key press
        }

        /// <summary>
        /// lblType2 mirrors the chosen type and is left blank while the placeholder is selected.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            lblType2.Text = "";
            if (!(cmbType.Text.Equals("-Select One-")))
            {
                lblType2.Text = cmbType.Text;
            }
        }

        /// <summary>
        /// Acts only when the sender is cmbContent or txtArabic; any other sender is ignored. The
        /// placeholder is removed only when the text is still exactly the placeholder, so typed
        /// text is kept.
        /// </summary>
        private void txtCatelogCode_Enter(object sender, System.EventArgs e)
        {
            if ((sender == cmbContent) && (cmbContent.Text.Equals("-Remarks-")))
            {
                cmbContent.Text = "";
            }
            if ((sender == txtArabic) && (txtArabic.Text.Equals("-In Arabic-")))
            {
                txtArabic.Text = "";
            }
        }

        /// <summary>
        /// An empty box gets its placeholder back. Reading Text therefore returns "-Remarks-" or
        /// "-In Arabic-", not an empty string, when nothing was entered.
        /// </summary>
        private void txtCatelogCode_Leave(object sender, System.EventArgs e)
        {
            if ((sender == cmbContent) && (cmbContent.Text.Equals("")))
            {
                cmbContent.Text = "-Remarks-";
            }
            if ((sender == txtArabic) && (txtArabic.Text.Equals("")))
            {
                txtArabic.Text = "-In Arabic-";
            }
        }

        /// <summary>
        /// Applies the same location rule as btRemove_Click when the pointer rests on the panel.
        /// Any loginLocationId other than 1 disables the panel, shows lblClose and sets the help
        /// text. At location 1 nothing changes, and nothing here re-enables a disabled panel.
        /// </summary>
        private void gpbControlPanel1_MouseHover(object sender, System.EventArgs e)
        {
            if ((DbModule.loginLocationId != 1))
            {
                gpbControlPanel1.Enabled = false;
                lblClose.Visible = true;
                lblStcHelp.Text = "Log onto Head Office[and not Branch] for Product Management..";
            }
        }
    }
}
