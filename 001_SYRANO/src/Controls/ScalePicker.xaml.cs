/*
 * A WPF control that lets the user pick one of 24 keys (12 major, 12 minor), each shown as a
 * label. InitializeDictionary maps every key to its label. A click on a label goes through
 * SetCurrentLabel, which finds the label's key by reverse lookup, stores it in value_ and raises
 * ValueChanged. Hovering only changes the label's shadow effect. Separately, callers can highlight
 * keys through SetBoldedKey: labels in bolded_ are drawn green, a darker green when also current,
 * and SelectLabel and DeselectLabel read that list so hover changes keep the highlight colours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using static SYRANO.Configuration.Delegates;
using SYRANO.Configuration;
using static TheoryLibrary.Enums;

namespace SYRANO.Controls
{
    /// <summary>
    /// Interaction logic for ScalePicker.xaml
    /// </summary>
    public partial class ScalePicker : UserControl
    {
        /// <summary>
        /// Key of currentLabel_; it is written only by SetCurrentLabel, so it always matches the
        /// label that has the deep shadow.
        /// </summary>
        private Keys value_;

        private Brush defaultBrush_ = Brushes.White;
        private Brush boldedBrush_ =  Brushes.MediumSeaGreen;
        private Brush boldSelectedBrush_ = Brushes.ForestGreen;

        private Label currentLabel_ = null;

        private Dictionary<Keys, Label> labels_ = null;

        /// <summary>
        /// Labels currently highlighted through SetBoldedKey; SelectLabel and DeselectLabel check
        /// membership to choose the foreground brush.
        /// </summary>
        private List<Label> bolded_ = null;

        internal event VoidKeyDelegate ValueChanged;

        public ScalePicker()
        {
            InitializeComponent();
            // Both collections must exist before SetCurrentLabel runs, because SelectLabel reads
            // bolded_ and the reverse lookup reads labels_.
            bolded_ = new List<Label>();
            labels_ = new Dictionary<Keys, Label>();
            InitializeDictionary();
            // C major starts selected; no handler can be attached yet, so no ValueChanged event
            // reaches anyone here.
            SetCurrentLabel(labelCMaj);
        }

        public Keys Value
        {
            get { return value_; }
        }

        public void SetCurrentValue(Keys key)
        {
            // The indexer throws KeyNotFoundException for a key with no label, unlike
            // SetBoldedKey; a valid key raises ValueChanged just like a click.
            SetCurrentLabel(labels_[key]);
        }

        public void SetBoldedKey(Keys key, bool bold)
        {
            Label label = null;
            // A lookup failure leaves label null, so an unmapped key makes the whole call do
            // nothing.
            try
            {
                label = labels_[key];
            }
            catch
            {

            }
            if (label != null)
            {
                if (bold)
                {
                    if (!bolded_.Contains(label))
                        bolded_.Add(label);
                    // The current key gets the darker green so it stays distinguishable from the
                    // other highlighted keys.
                    if (key != value_)
                        label.Foreground = boldedBrush_;
                    else
                        label.Foreground=boldSelectedBrush_;
                }
                else
                {
                    if (bolded_.Contains(label))
                        bolded_.Remove(label);
                    // Unhighlighting sets white even on the current label; its shadow is left
                    // unchanged.
                    label.Foreground = defaultBrush_;
                }
            }
        }

        public void ClearBoldedKeys()
        {
            // All 24 labels return to white, including the current one; shadow effects are left
            // unchanged.
            bolded_.Clear();
            foreach (Label l in labels_.Values)
                l.Foreground = defaultBrush_;
        }

        private void label1_MouseEnter(object sender, MouseEventArgs e)
        {
            SelectLabel(sender as Label);
        }

        private void label1_MouseLeave(object sender, MouseEventArgs e)
        {
            // The current label keeps its deep shadow when the pointer leaves; others lose the
            // hover highlight.
            if (sender != currentLabel_)
            {
                DeselectLabel(sender as Label);
            }
        }

        private void label1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            
        }

        private void label1_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Selection is committed on button release, not press; the sender is expected to be
            // one of the mapped labels.
            SetCurrentLabel(sender as Label);
        }

        private void SetCurrentLabel(Label label)
        {
            // Deselecting the previous label first keeps the deep shadow on one label at a time.
            if (currentLabel_ != null)
                DeselectLabel(currentLabel_);
            
            SelectLabel(label);
            currentLabel_ = label;
            // Each label is mapped once, so the query yields exactly one key; ElementAt(0) throws
            // if the label is not in labels_.
            var keys = from x in labels_
                       where x.Value == label
                       select x.Key;
            value_ = keys.ElementAt(0);
            if (ValueChanged != null)
                ValueChanged(value_);
        }

        private void SelectLabel(Label label)
        {
            // Shadow effects come from the control's own resource dictionary by key.
            label.Effect = (DropShadowEffect)Resources["DeepShadowEffect"];
            if (bolded_.Contains(label))
                label.Foreground = boldSelectedBrush_;
        }

        private void DeselectLabel(Label label)
        {
            label.Effect = (DropShadowEffect)Resources["NormalShadowEffect"];
            // Leaving the selection restores the highlight green for bolded labels and white
            // otherwise.
            if (!bolded_.Contains(label))
                label.Foreground = defaultBrush_;
            else
                label.Foreground = boldedBrush_;
        }

        private void InitializeDictionary()
        {
            // Each key maps to one label; Add throws if a key is repeated.
            labels_ = new Dictionary<Keys, Label>();
            labels_.Add(Keys.C, labelCMaj);
            labels_.Add(Keys.G, labelGMaj);
            labels_.Add(Keys.D, labelDMaj);
            labels_.Add(Keys.A, labelAMaj);
            labels_.Add(Keys.E, labelEMaj);
            labels_.Add(Keys.B, labelBMaj);
            labels_.Add(Keys.G_FLAT, labelGFlatMaj);
            labels_.Add(Keys.D_FLAT, labelDFlatMaj);
            labels_.Add(Keys.A_FLAT, labelAFlatMaj);
            labels_.Add(Keys.E_FLAT, labelEFlatMaj);
            labels_.Add(Keys.B_FLAT, labelBFlatMaj);
            labels_.Add(Keys.F, labelFMaj);
            labels_.Add(Keys.a, labelAMin);
            labels_.Add(Keys.d, labelDMin);
            labels_.Add(Keys.g, labelGMin);
            labels_.Add(Keys.f, labelFMin);
            labels_.Add(Keys.c, labelCMin);
            labels_.Add(Keys.b_FLAT, labelBFlatMin);
            // The minor labels with sharp names map to the flat-named keys, so "D#m" reports
            // Keys.e_FLAT.
            labels_.Add(Keys.e_FLAT, labelDSharpMin);
            labels_.Add(Keys.g_SHARP, labelGSharpMin);
            labels_.Add(Keys.c_SHARP, labelCSharpMin);
            labels_.Add(Keys.f_SHARP, labelFSharpMin);
            labels_.Add(Keys.b, labelBMin);
            labels_.Add(Keys.e, labelEMin);
        }
    }
}
