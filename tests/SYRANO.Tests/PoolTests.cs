/*
 * Checks TriadPool's handling of equivalent triads, where adding, finding or removing any
 * equivalent triad acts on the single stored one. Also checks that saving a named pool through
 * PoolManager adds it to every row's pool list and to PoolSelectorView, and that deleting it
 * removes it again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SYRANO.Controls;
using SYRANO.Objects;
using SYRANO.Views;
using TheoryLibrary;
using Xunit;

namespace SYRANO.Tests
{
    public class PoolTests
    {
        private readonly MainView view_ = Sandbox.Window;

        private static string[] PoolList(SegmentRow row)
        {
            // The pool names a row's combo offers, read from its private comboPool.
            return Sandbox.Field<MyCombo>(row, "comboPool").Items.Cast<string>().ToArray();
        }

        private static string Name(Enums.Keys key, Enums.Degree degree)
        {
            return TriadManager.Instance.GetTriad(key, degree).TriadName;
        }

        [Fact]
        public void AddSkipsAnEquivalentTriadAndRemoveTakesIt()
        {
            TriadPool pool = new TriadPool();
            // A mediant counts as equivalent to C tonic, so the pool keeps only C tonic's name,
            // and a G subdominant is then found as well.
            pool.Add(Enums.Keys.C, Enums.Degree.tonic);
            pool.Add(Enums.Keys.a, Enums.Degree.mediant);
            Assert.Equal(new[] { Name(Enums.Keys.C, Enums.Degree.tonic) }, pool.GetTriadNames());
            Assert.True(pool.ContainsEquivalent(Enums.Keys.G, Enums.Degree.subdominant));
            Assert.True(pool.HasChanges);

            // Key e is reported as present through the stored C triad, while B is not.
            Assert.True(pool.ContainsEquivalentKey(Enums.Keys.e));
            Assert.False(pool.ContainsEquivalentKey(Enums.Keys.B));

            // Removing F dominant takes out the equivalent C tonic, which leaves the pool empty.
            pool.Remove(Enums.Keys.F, Enums.Degree.dominant);
            Assert.Empty(pool.GetTriads());
            Assert.False(pool.ContainsEquivalentKey(Enums.Keys.C));
        }

        [Fact]
        public void ASavedPoolIsFoundAgainAndEveryRowFollowsItsSaveAndDelete()
        {
            view_.NewProject();
            view_.AddSegment();
            // A GUID in the name keeps each run's pool from clashing with any pool already saved.
            string name = "Pool " + Guid.NewGuid().ToString("N");
            TriadPool pool = new TriadPool();
            pool.Add(Enums.Keys.D, Enums.Degree.tonic);
            pool.Add(Enums.Keys.b, Enums.Degree.tonic);

            Assert.True(pool.Save(name));

            TriadPool found = PoolManager.Instance.GetPool(name);
            // GetPool returns a new instance loaded from the saved pool, with no pending changes.
            Assert.NotSame(pool, found);
            Assert.True(found.Exists);
            Assert.False(found.HasChanges);
            Assert.Equal(new[] { Name(Enums.Keys.D, Enums.Degree.tonic), Name(Enums.Keys.b, Enums.Degree.tonic) },
                found.GetTriadNames());
            Assert.All(view_.Segments, row => Assert.Contains(name, PoolList(row)));
            // "(New Pool)" stays the last entry after the new name is added.
            Assert.All(view_.Segments, row => Assert.Equal("(New Pool)", PoolList(row).Last()));

            using (PoolSelectorView selector = new PoolSelectorView())
            {
                selector.Show();
                Sandbox.Pump();
                // Grid rows follow the order of GetPoolNames, and column 1 holds the name.
                // Clicking cell 0 of that row selects the same instance GetPool returned.
                int index = Array.IndexOf(PoolManager.Instance.GetPoolNames(), name);
                Assert.Equal(name, Sandbox.Field<DataGridView>(selector, "grdPools").Rows[index].Cells[1].Value);
                Sandbox.Call(selector, "grdPools_CellClick", null, new DataGridViewCellEventArgs(0, index));
                Assert.Same(found, selector.SelectedPool);
            }

            found.Delete();

            Assert.False(PoolManager.Instance.Contains(name));
            Assert.All(view_.Segments, row => Assert.DoesNotContain(name, PoolList(row)));
        }
    }
}
