/*
 * Tests yearly assessment cards and their detail lines through the EmployeeExamRecord view and its
 * detail panel. Each test builds a Seed with one employee, an assessment type and two contents,
 * then creates cards either in SQL through Seed.Card or through the new-card dialog. Adding,
 * editing or deleting a line goes through the detail panel. The helper Recomputed then waits for
 * the panel's bwSave worker and the view reload, so that stored points can be compared with 100 +
 * bonus − deductions. Other tests cover delete refusal, year and unit filters, a reload blocked by
 * a table lock, and errors from a service pointing at a missing database.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using QuadeTra.CommonWeb;
using QuadeTra.EmployeeManage.Tests.Support;
using QuadeTra.SharedWinForm;
using Xunit;

namespace QuadeTra.EmployeeManage.Tests
{
    /// <summary>Assessment records and their detail lines (考核记录).</summary>
    public class ExamRecordTests
    {
        /// <summary>An employee of type 1, an assessment type, and two contents: a fixed deduction of 2 and a bonus of 1.5.</summary>
        private class Seed
        {
            /// <summary>
            /// Each Seed gets its own names and codes from Db.Unique, so tests can find their rows
            /// by code even in a shared database.
            /// </summary>
            public readonly string Name = Db.Unique("考核人");
            public readonly string Code = Db.Unique("R");
            public readonly string FixedCode = Db.Unique("K");
            public readonly string BonusCode = Db.Unique("K");
            public readonly int EmployeeID, ExamTypeID;

            public Seed()
            {
                EmployeeID = Db.Employee(Code, Name, 1);
                ExamTypeID = Db.Id("INSERT INTO EmployeeExamType (Name, EmployeeTypeID, Sequence) VALUES (@p0, 1, 1) RETURNING EmployeeExamTypeID", Db.Unique("日常"));
                int project = Db.Id("INSERT INTO EmployeeExamProject (Name, EmployeeTypeID, Sequence) VALUES (@p0, 1, 1) RETURNING EmployeeExamProjectID", Db.Unique("分组"));
                // The fixed content deducts 2 and has Fix set to 1. The bonus content on the next
                // line adds 1.5 with Fix 0. Both belong to employee type 1 and to the same project
                // group.
                Db.Scalar("INSERT INTO EmployeeExamContent (EmployeeExamProjectID, Code, Name, DeductionPoints, BonusPoints, Fix, Flag, Sequence, EmployeeTypeID) VALUES (@p0, @p1, '迟报', 2, 0, 1, 1, 1, 1)", project, FixedCode);
                Db.Scalar("INSERT INTO EmployeeExamContent (EmployeeExamProjectID, Code, Name, DeductionPoints, BonusPoints, Fix, Flag, Sequence, EmployeeTypeID) VALUES (@p0, @p1, '表扬', 0, 1.5, 0, 1, 2, 1)", project, BonusCode);
            }

            public int Card(int year)
            {
                // Creates a card directly in SQL with base 100, no deductions or bonus, and a
                // final score of 100. The view only shows it after its next load.
                return Db.Id("INSERT INTO EmployeeExamRecord (EmployeeID, Year, EmployeeTypeID, BasePoints, DeductionPoints, BonusPoints, FinalPoints) VALUES (@p0, @p1, 1, 100, 0, 0, 100) RETURNING EmployeeExamRecordID", EmployeeID, year);
            }

            /// <summary>A detail line of the fixed deduction on the card, dated January 1 of the year.</summary>
            public void FixedLine(int recordID, int year)
            {
                // Looks up the fixed content's ID by its code inside the INSERT. It writes only
                // the detail row and leaves the card's stored totals at their starting values.
                Db.Scalar("INSERT INTO EmployeeExamRecordDetails (EmployeeExamRecordID, EmployeeExamContentID, EmployeeExamTypeID, DeductionPoints, BonusPoints, ExamDate) SELECT @p0, EmployeeExamContentID, @p1, 2, 0, @p2 FROM EmployeeExamContent WHERE Code = @p3", recordID, ExamTypeID, new DateTime(year, 1, 1), FixedCode);
            }
        }

        private static DataRowView Card(DataGridView grid, int recordID)
        {
            // Single fails the test if the card is missing from the grid or appears twice.
            return Views.Rows(grid).Single(r => (int)r["EmployeeExamRecordID"] == recordID);
        }

        private static object[] Points(int recordID)
        {
            // Returns the stored deduction, bonus and final points, in that order, for comparison
            // with arrays of floats.
            return Db.Table("SELECT DeductionPoints, BonusPoints, FinalPoints FROM EmployeeExamRecord WHERE EmployeeExamRecordID = @p0", recordID).Rows[0].ItemArray;
        }

        /// <summary>Opens the detail panel of the card.</summary>
        private static EmployeeExamRecordDetail Details(Control view, DataGridView grid, int recordID)
        {
            Views.Select(grid, "EmployeeExamRecordID", recordID);
            // Pumping lets the grid's selection change take effect before the detail button is
            // clicked.
            Ui.Pump();
            Views.Click(view, "tbExamDetail");
            EmployeeExamRecordDetail details = Ui.Field<EmployeeExamRecordDetail>(view, "employeeExamRecordDetail");
            Views.Loaded(details);
            return details;
        }

        /// <summary>Adds a detail line by typing part of the content's code and picking it from the list.</summary>
        private static void AddLine(Control view, EmployeeExamRecordDetail details, Seed seed, string contentCode)
        {
            EmployeeExamRecordDetailChild child = Views.Child<EmployeeExamRecordDetailChild>(details, "tbNew");
            // Typing the code without its first character must still bring up the lookup list, so
            // the match is on part of the code rather than the whole of it.
            Ui.Field<TextBox>(child, "txtExamContent").Text = contentCode.Substring(1);
            ListBox list = Ui.Field<ListBox>(child, "lstViewExamContent");
            Assert.True(list.Visible);
            list.SelectedIndex = list.Items.Cast<DataRowView>().ToList().FindIndex(r => (string)r["Code"] == contentCode);
            // Pressing Enter on the list takes the chosen content, and its full code must then
            // appear in txtCode.
            Ui.Enter(list);
            Assert.Equal(contentCode, Ui.Field<TextBox>(child, "txtCode").Text);
            ComboBox types = Ui.Field<ComboBox>(child, "cboExamType");
            types.SelectedIndex = types.Items.Cast<DataRowView>().ToList().FindIndex(r => (int)r["EmployeeExamTypeID"] == seed.ExamTypeID);
            Ui.Field<TextBox>(child, "txtDepartment").Text = "稽查科";
            Ui.Field<TextBox>(child, "txtExamPerson").Text = "刘";
            Views.Press(child, "btnSave");
            child.Close();
            Recomputed(view, details);
        }

        private static void Recomputed(Control view, EmployeeExamRecordDetail details)
        {
            // The detail panel recomputes the score on its bwSave worker, so the test first waits
            // for the worker and then waits for the main view to reload with the new totals.
            Ui.WaitFor(() => !details.bwSave.IsBusy, "the score");
            Views.Loaded(view);
        }

        [Fact]
        public void ACardIsCreatedAndItsDetailLinesRecomputeItsScore()
        {
            Seed seed = new Seed();
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdExamRecord1");
                DataGridView grid = Views.Loaded(view);
                EmployeeExamNewRecord card = Views.Child<EmployeeExamNewRecord>(view, "tbNew");
                ComboBox employees = Ui.Field<ComboBox>(card, "cboEmployee");
                employees.SelectedIndex = employees.Items.Cast<DataRowView>().ToList().FindIndex(r => (int)r["EmployeeID"] == seed.EmployeeID);
                // The new card is given year 2031 so the test can check the stored year
                // afterwards.
                Ui.Field<NumericUpDown>(card, "numYear").Value = 2031;
                Views.Press(card, "btnOK");
                Views.Loaded(view);
                DataRowView row = Views.Rows(grid).Single(r => (string)r["Employee"] == seed.Name);
                int recordID = (int)row["EmployeeExamRecordID"];
                // A new card starts at base 100 with no deductions or bonus and a final score of
                // 100.
                Assert.Equal(new object[] { 100f, 0f, 0f, 100f, "市药监局" }, new[] { "BasePoints", "DeductionPoints", "BonusPoints", "FinalPoints", "Fda" }.Select(c => row[c]));
                Assert.Equal(new object[] { 2031, 1 }, Db.Table("SELECT Year, EmployeeTypeID FROM EmployeeExamRecord WHERE EmployeeExamRecordID = @p0", recordID).Rows[0].ItemArray);

                EmployeeExamRecordDetail details = Details(view, grid, recordID);
                AddLine(view, details, seed, seed.FixedCode);
                // One fixed line deducts 2, so the final score is 100 + 0 − 2 = 98, both in the
                // table and in the reloaded grid.
                Assert.Equal(new object[] { 2f, 0f, 98f }, Points(recordID));
                Assert.Equal(98f, Card(grid, recordID)["FinalPoints"]);
            });
        }

        [Fact]
        public void AddingEditingAndDeletingLinesKeepsTheScoreAtHundredPlusBonusLessDeductions()
        {
            Seed seed = new Seed();
            int recordID = seed.Card(2032);
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdExamRecord1");
                DataGridView grid = Views.Loaded(view);
                EmployeeExamRecordDetail details = Details(view, grid, recordID);
                AddLine(view, details, seed, seed.FixedCode);
                AddLine(view, details, seed, seed.BonusCode);
                // With the fixed line and the bonus line: 100 + 1.5 − 2 = 99.5.
                Assert.Equal(new object[] { 2f, 1.5f, 99.5f }, Points(recordID));

                DataGridView lines = Ui.Field<DataGridView>(details, "dgGrid");
                Views.Select(lines, "Code", seed.BonusCode);
                EmployeeExamRecordDetailChild child = Views.Child<EmployeeExamRecordDetailChild>(details, "tbEdit");
                Assert.Equal(seed.BonusCode, Ui.Field<TextBox>(child, "txtCode").Text);
                Ui.Field<TextBox>(child, "txtExamPerson").Text = "陈";
                Views.Press(child, "btnSave");
                child.Close();
                Recomputed(view, details);
                Assert.Equal("陈", Db.Scalar("SELECT ExamPerson FROM EmployeeExamRecordDetails WHERE EmployeeExamRecordID = @p0 AND BonusPoints > 0", recordID));
                // Changing only the assessor's name on the bonus line leaves the totals unchanged.
                Assert.Equal(new object[] { 2f, 1.5f, 99.5f }, Points(recordID));

                Views.Select(lines, "Code", seed.FixedCode);
                Views.Click(details, "tbDelete");
                Recomputed(view, details);
                // Deleting the fixed line leaves only the bonus: 100 + 1.5 − 0 = 101.5.
                Assert.Equal(new object[] { 0f, 1.5f, 101.5f }, Points(recordID));
                Assert.Equal(101.5f, Card(grid, recordID)["FinalPoints"]);
            });
        }

        [Fact]
        public void ACardWithDetailLinesIsNotDeletedAndOneWithoutIs()
        {
            Seed seed = new Seed();
            int withLines = seed.Card(2033), without = seed.Card(2034);
            // Only the 2033 card gets a detail line, so the two deletes below take different
            // paths.
            seed.FixedLine(withLines, 2033);
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdExamRecord1");
                DataGridView grid = Views.Loaded(view);
                Views.Select(grid, "EmployeeExamRecordID", withLines);
                Views.Click(view, "tbDelete");
                // A card that has detail lines is refused with a message and stays in the table.
                Assert.Equal("该条考核记录已建立明细，请先删除相关考核详细记录！", Ui.Messages.Last());
                Assert.Equal(1, Db.Id("SELECT count(*) FROM EmployeeExamRecord WHERE EmployeeExamRecordID = @p0", withLines));

                Ui.Messages.Clear();
                Views.Select(grid, "EmployeeExamRecordID", without);
                Views.Click(view, "tbDelete");
                // For a card without lines, the delete prompt naming the card's ID is the only
                // message, and afterwards the card is gone from the table and the grid.
                Assert.Equal(new[] { "是否删除《" + without + "》的这条记录?" }, Ui.Messages);
                Assert.Equal(0, Db.Id("SELECT count(*) FROM EmployeeExamRecord WHERE EmployeeExamRecordID = @p0", without));
                Assert.DoesNotContain(Views.Rows(grid), r => (int)r["EmployeeExamRecordID"] == without);
            });
        }

        [Fact]
        public void FilterByYearShowsOnlyThatYearsCards()
        {
            Seed seed = new Seed();
            int wanted = seed.Card(2041), other = seed.Card(2042);
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdExamRecord1");
                DataGridView grid = Views.Loaded(view);
                // The handler runs when the filter dialog opens. Pumping first lets the dialog
                // load its controls before the year is checked and set.
                Ui.OnOpen<EmployeeExamRecordFilter>(filter =>
                {
                    Ui.Pump();
                    Ui.Field<CheckBox>(filter, "chkYear").Checked = true;
                    Ui.Field<NumericUpDown>(filter, "numYear").Value = 2041;
                    Views.Press(filter, "btnOK");
                });
                Views.Click(view, "tbFilter");
                Views.Loaded(view);
                // The view's status label names the active filter, ending in a space.
                Assert.Equal("年度:2041 ", Ui.Field<Label>(view, "lblMess").Text);
                Assert.Contains(Views.Rows(grid), r => (int)r["EmployeeExamRecordID"] == wanted);
                Assert.All(Views.Rows(grid), r => Assert.Equal(2041, r["Year"]));
                Assert.DoesNotContain(Views.Rows(grid), r => (int)r["EmployeeExamRecordID"] == other);
            });
        }

        [Fact]
        public void NewWhileTheListReloadsOpensTheCardFromTheShownList()
        {
            new Seed().Card(2036);
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdExamRecord1");
                Views.Loaded(view);
                using (NpgsqlConnection locker = Db.Open())
                using (NpgsqlTransaction hold = locker.BeginTransaction())
                {
                    new NpgsqlCommand("LOCK TABLE EmployeeExamRecord", locker, hold).ExecuteNonQuery();
                    Views.Click(view, "tbRefresh");
                    // The refresh must be blocked on the table lock, as shown by an ungranted lock
                    // in pg_locks, before the new-card dialog is opened.
                    Ui.WaitFor(() => Db.Id("SELECT count(*) FROM pg_locks WHERE NOT granted") > 0, "the reload to wait for the lock");
                    // The new-card dialog must open while the reload is still waiting. Leaving the
                    // using blocks rolls the transaction back and releases the lock, and the
                    // reload can then finish.
                    Views.Child<EmployeeExamNewRecord>(view, "tbNew");
                }
                Views.Loaded(view);
            });
        }

        [Fact]
        public void FilterByFdaLeavesTheSignedInUnitAndTheOpenDetailPanelAlone()
        {
            Seed seed = new Seed();
            int fdaID = Db.Id("INSERT INTO Fda (ParentID, Code, Name, FullPath, Flag, Sequence) VALUES (1, @p0, @p0, @p0, 1, 4) RETURNING FdaID", Db.Unique("F"));
            // This card's employee belongs to a new unit under parent 1, so it is the only seeded
            // card that the unit filter should keep.
            int below = Db.Id("INSERT INTO EmployeeExamRecord (EmployeeID, Year, EmployeeTypeID, BasePoints, DeductionPoints, BonusPoints, FinalPoints) VALUES (@p0, 2043, 1, 100, 0, 0, 100) RETURNING EmployeeExamRecordID",
                Db.Id("INSERT INTO Employee (Code, Name, FdaID, DistrictID, EmployeeTypeID, Flag) VALUES (@p0, @p0, @p1, 1, 1, 1) RETURNING EmployeeID", Db.Unique("R"), fdaID));
            int withLine = seed.Card(2044), newest = seed.Card(2045);
            seed.FixedLine(withLine, 2044);
            Ui.Run(() =>
            {
                int signedIn = LoginInfo.FdaID;
                Control view = Ui.Command<Control>("CmdExamRecord1");
                DataGridView grid = Views.Loaded(view);
                EmployeeExamRecordDetail details = Details(view, grid, withLine);
                Assert.Equal(1, details.CurrentID);
                // The seeded line is deleted first, so the filters below run after the detail
                // panel has been open and has recomputed a score.
                Views.Select(Ui.Field<DataGridView>(details, "dgGrid"), "Code", seed.FixedCode);
                Views.Click(details, "tbDelete");
                Recomputed(view, details);
                foreach (bool byFda in new[] { true, false })
                {
                    Ui.OnOpen<EmployeeExamRecordFilter>(filter =>
                    {
                        Ui.Pump();
                        ComboBox units = Ui.Field<ComboBox>(filter, "cboFda");
                        Ui.Field<CheckBox>(filter, "chkFda").Checked = byFda;
                        // The unit is selected on both passes. With chkFda cleared, that selection
                        // must have no effect on the list.
                        units.SelectedIndex = units.Items.Cast<DataRowView>().ToList().FindIndex(r => (int)r["FdaID"] == fdaID);
                        Views.Press(filter, "btnOK");
                    });
                    Views.Click(view, "tbFilter");
                    Views.Loaded(view);
                    // After each filtered load the progress picture must be hidden and the
                    // signed-in unit in LoginInfo unchanged.
                    Assert.False(Ui.Field<PictureBox>(view, "picProgress").Visible);
                    Assert.Equal(signedIn, LoginInfo.FdaID);
                    // Filtering by the unit shows only its card. Without the filter, the first
                    // three rows are the cards for 2045, 2044 and 2043, in that order.
                    Assert.Equal(byFda ? new[] { below } : new[] { newest, withLine, below }, Views.Rows(grid).Select(r => (int)r["EmployeeExamRecordID"]).Take(3));
                }
            });
        }

        [Fact]
        public void ServiceErrorsInTheDetailPanelAreReported()
        {
            Seed seed = new Seed();
            int recordID = seed.Card(2046);
            seed.FixedLine(recordID, 2046);
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdExamRecord1");
                EmployeeExamRecordDetail details = Details(view, Views.Loaded(view), recordID);
                EmployeeExamRecordDetailChild child = Views.Child<EmployeeExamRecordDetailChild>(details, "tbNew");
                ERPWeb service = WebUtility.erpweb;
                // Points the shared service at a database named "absent", so its calls in the
                // panel fail and their errors name that database. The finally block restores the
                // real service so later tests are not affected.
                WebUtility.erpweb = new ERPWeb(new NpgsqlConnectionStringBuilder(System.Configuration.ConfigurationManager.ConnectionStrings["ERP"].ConnectionString) { Database = "absent" }.ToString());
                try
                {
                    Ui.Field<TextBox>(child, "txtExamContent").Text = seed.FixedCode;
                    // Queues No as the answer to the next question dialog the panel shows.
                    Ui.Answer(DialogResult.No);
                    child.Close();
                    Views.Click(details, "tbDelete");
                }
                finally
                {
                    WebUtility.erpweb = service;
                }
                // Two reported errors must name the missing database, and the seeded line must
                // still be stored.
                Assert.Equal(2, Ui.Messages.Count(m => m.Contains("\"absent\"")));
                Assert.Equal(1, Db.Id("SELECT count(*) FROM EmployeeExamRecordDetails WHERE EmployeeExamRecordID = @p0", recordID));
            });
        }
    }
}
