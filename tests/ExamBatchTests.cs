/*
 * Drives batch registration of assessment points from the records view. Seed writes an assessment
 * type, three contents and two employees of type 1, with cards for Year. OpenBatch opens the batch
 * form from the CmdExamRecord1 view, New fills the chooser that btnNew opens, and Check ticks the
 * grid cell for one employee and one content. After a save, AssertCard compares each card's stored
 * totals with the sums of its detail lines, so a test sees both that the points moved and that
 * card and lines agree.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuadeTra.EmployeeManage.Tests.Support;
using Xunit;

namespace QuadeTra.EmployeeManage.Tests
{
    /// <summary>Batch registration of assessments (批量登记), opened from the records view.</summary>
    public class ExamBatchTests
    {
        /// <summary>
        /// Every card, chooser year and assessment date here uses this year. Year + 1 serves as the
        /// out-of-year date in the refused-save test.
        /// </summary>
        private const int Year = 2051;

        /// <summary>Two employees of type 1 with cards for the year (the first already holding a 1.5 bonus line),
        /// an assessment type and three contents: deduction 2, bonus 1.5, deduction 0.5.</summary>
        private class Seed
        {
            public readonly int[] Employees = new int[2], Cards = new int[2], Contents = new int[3];
            public readonly int ExamTypeID;

            public Seed(bool cards = true)
            {
                ExamTypeID = Db.Id("INSERT INTO EmployeeExamType (Name, EmployeeTypeID, Sequence) VALUES (@p0, 1, 1) RETURNING EmployeeExamTypeID", Db.Unique("季度"));
                int project = Db.Id("INSERT INTO EmployeeExamProject (Name, EmployeeTypeID, Sequence) VALUES (@p0, 1, 1) RETURNING EmployeeExamProjectID", Db.Unique("分组"));
                // Each pair is deduction then bonus, for contents 0, 1 and 2.
                float[][] points = { new[] { 2f, 0f }, new[] { 0f, 1.5f }, new[] { 0.5f, 0f } };
                for (int i = 0; i < 3; i++)
                {
                    Contents[i] = Db.Id("INSERT INTO EmployeeExamContent (EmployeeExamProjectID, Code, Name, DeductionPoints, BonusPoints, Fix, Flag, Sequence, EmployeeTypeID) VALUES (@p0, @p1, '内容', @p2, @p3, 1, 1, 1, 1) RETURNING EmployeeExamContentID",
                        project, Db.Unique("B"), points[i][0], points[i][1]);
                }
                for (int i = 0; i < 2; i++)
                {
                    Employees[i] = Db.Employee(Db.Unique("P"), Db.Unique("批人"), 1);
                    if (cards)
                    {
                        // The first card starts at bonus 1.5 and final 101.5 to match the detail
                        // line written below. The second starts at 100 with no points.
                        Cards[i] = Db.Id("INSERT INTO EmployeeExamRecord (EmployeeID, Year, EmployeeTypeID, BasePoints, DeductionPoints, BonusPoints, FinalPoints) VALUES (@p0, @p1, 1, 100, 0, @p2, @p3) RETURNING EmployeeExamRecordID",
                            Employees[i], Year, i == 0 ? 1.5f : 0f, i == 0 ? 101.5f : 100f);
                    }
                }
                if (cards)
                {
                    // This line has no EmployeeExamRecordBatchID. AssertCard's sums include its
                    // 1.5 bonus, but max in SavedBatch and the IS NOT NULL count in the
                    // refused-save test both skip it.
                    Db.Scalar("INSERT INTO EmployeeExamRecordDetails (EmployeeExamRecordID, EmployeeExamContentID, EmployeeExamTypeID, DeductionPoints, BonusPoints, ExamDate) VALUES (@p0, @p1, @p2, 0, 1.5, '2051-01-01')",
                        Cards[0], Contents[1], ExamTypeID);
                }
            }
        }

        /// <summary>
        /// records is handed back so that a test can reload that view after a save and read card
        /// totals from its grid.
        /// </summary>
        private static EmployeeExamRecordBatch OpenBatch(out Control records)
        {
            records = Ui.Command<Control>("CmdExamRecord1");
            Views.Loaded(records);
            Views.Click(records, "tbExamBatch");
            Ui.WaitFor(() => Ui.Open<EmployeeExamRecordBatch>() != null, "the batch form");
            Ui.Pump();
            return Ui.Open<EmployeeExamRecordBatch>();
        }

        /// <summary>新建: chooses the seed's employees (or only the first) and all three contents.</summary>
        private static DataGridView New(EmployeeExamRecordBatch batch, Seed seed, int employees = 2)
        {
            // Registered before btnNew is pressed. Chooser items carry the id as text in
            // FieldName, so they are found by id.ToString(). A missing id makes FindIndex return
            // -1, and SetItemChecked throws on that index, which fails the test.
            Ui.OnOpen<EmployeeExamRecordChoose>(choose =>
            {
                choose.dtYear.Value = Year;
                CheckedListBox people = Ui.Field<CheckedListBox>(choose, "lstEmployee"), contents = Ui.Field<CheckedListBox>(choose, "lstContent");
                foreach (int id in seed.Employees.Take(employees))
                {
                    people.SetItemChecked(people.Items.Cast<DataField>().ToList().FindIndex(f => f.FieldName == id.ToString()), true);
                }
                foreach (int id in seed.Contents)
                {
                    contents.SetItemChecked(contents.Items.Cast<DataField>().ToList().FindIndex(f => f.FieldName == id.ToString()), true);
                }
                Views.Press(choose, "btnOK");
            });
            Views.Press(batch, "btnNew");
            return Ui.Field<DataGridView>(batch, "dgGrid");
        }

        private static void Check(DataGridView grid, int employeeID, int contentID, bool check)
        {
            // The row is found by the employee id in cell 1, and the column by a DataPropertyName
            // equal to the content id, so each chosen content has a column of its own. Single
            // fails if either one is missing or repeated.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells[1].Value) == employeeID);
            row.Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == contentID.ToString()).Index].Value = check;
        }

        private static void Describe(EmployeeExamRecordBatch batch, Seed seed, string department, string person, DateTime date)
        {
            ComboBox types = Ui.Field<ComboBox>(batch, "cboExamType");
            types.SelectedIndex = types.Items.Cast<DataRowView>().ToList().FindIndex(r => (int)r["EmployeeExamTypeID"] == seed.ExamTypeID);
            Ui.Field<TextBox>(batch, "txtDepartment").Text = department;
            Ui.Field<TextBox>(batch, "txtPerson").Text = person;
            Ui.Field<DateTimePicker>(batch, "dtExamDate").Value = date;
        }

        /// <summary>The first employee gets contents 1 and 3, the second content 2; 稽查科, 刘, June of the year.</summary>
        private static void CheckAndDescribe(EmployeeExamRecordBatch batch, DataGridView grid, Seed seed)
        {
            Check(grid, seed.Employees[0], seed.Contents[0], true);
            Check(grid, seed.Employees[0], seed.Contents[2], true);
            Check(grid, seed.Employees[1], seed.Contents[1], true);
            Describe(batch, seed, "稽查科", "刘", new DateTime(Year, 6, 1));
        }

        /// <summary>The card's stored totals, and its totals summed from its detail lines.</summary>
        private static void AssertCard(int cardID, float deduction, float bonus)
        {
            // Final is expected as 100 + bonus - deduction. For card 0 after the first test's
            // save, deduction is 2 + 0.5 = 2.5 and bonus is 1.5, so final is 99.
            Assert.Equal(new object[] { deduction, bonus, 100 + bonus - deduction }, Db.Table("SELECT DeductionPoints, BonusPoints, FinalPoints FROM EmployeeExamRecord WHERE EmployeeExamRecordID = @p0", cardID).Rows[0].ItemArray);
            // coalesce turns the empty sums of a card without lines into 0, so such a card still
            // compares equal to 0 and 0.
            Assert.Equal(new object[] { deduction, bonus }, Db.Table("SELECT coalesce(sum(DeductionPoints), 0), coalesce(sum(BonusPoints), 0) FROM EmployeeExamRecordDetails WHERE EmployeeExamRecordID = @p0", cardID).Rows[0].ItemArray);
        }

        private static int SavedBatch(Seed seed)
        {
            // max takes the highest batch id among detail lines of the seed's contents; lines
            // without a batch are ignored by max.
            return Db.Id("SELECT max(EmployeeExamRecordBatchID) FROM EmployeeExamRecordDetails WHERE EmployeeExamContentID = ANY(@p0)", seed.Contents);
        }

        /// <summary>
        /// Card 0 keeps the seeded bonus 1.5 and gains contents 0 and 2, a deduction of 2 and 0.5.
        /// Card 1 gains content 1, a bonus of 1.5.
        /// </summary>
        [Fact]
        public void ANewBatchAddsEachCheckedContentToTheCards()
        {
            Seed seed = new Seed();
            Ui.Run(() =>
            {
                Control records;
                EmployeeExamRecordBatch batch = OpenBatch(out records);
                DataGridView grid = New(batch, seed);
                Assert.Equal(2, grid.Rows.Count);
                // Two rows for the two chosen employees. Five columns: the three content columns
                // plus two more, one of which holds the employee id that Check reads.
                Assert.Equal(5, grid.Columns.Count);
                CheckAndDescribe(batch, grid, seed);
                Views.Press(batch, "btnSave");
                Assert.True(batch.IsDisposed);
                Views.Loaded(records);

                AssertCard(seed.Cards[0], 2.5f, 1.5f);
                AssertCard(seed.Cards[1], 0f, 1.5f);
                int batchID = SavedBatch(seed);
                Assert.Equal(new object[] { Year, seed.ExamTypeID, "稽查科", "刘", new DateTime(Year, 6, 1), 1 },
                    Db.Table("SELECT Year, EmployeeExamTypeID, ExamDepartment, ExamPerson, ExamDate, EmployeeTypeID FROM EmployeeExamRecordBatch WHERE EmployeeExamRecordBatchID = @p0", batchID).Rows[0].ItemArray);
                // Three lines in the batch: two for employee 0 and one for employee 1.
                Assert.Equal(3, Db.Id("SELECT count(*) FROM EmployeeExamRecordDetails WHERE EmployeeExamRecordBatchID = @p0", batchID));
                Assert.Equal(99f, Views.Rows(Ui.Field<DataGridView>(records, "dgGrid")).Single(r => (int)r["EmployeeExamRecordID"] == seed.Cards[0])["FinalPoints"]);
            });
        }

        /// <summary>
        /// The edit swaps content 2 for content 1 on employee 0, so card 0 goes to deduction 2 and
        /// bonus 1.5 + 1.5 = 3. The first batch's row must be gone afterwards, and SavedBatch then
        /// finds the batch the edit saved.
        /// </summary>
        [Fact]
        public void EditingABatchReplacesItsPointsAndDeletingARowTakesThatEmployeesPointsOff()
        {
            Seed seed = new Seed();
            Ui.Run(() =>
            {
                Control records;
                EmployeeExamRecordBatch batch = OpenBatch(out records);
                DataGridView grid = New(batch, seed);
                CheckAndDescribe(batch, grid, seed);
                Views.Press(batch, "btnSave");
                int first = SavedBatch(seed);

                batch = OpenBatch(out records);
                Ui.OnOpen<ChooseBatch>(choose =>
                {
                    DataGridView batches = Ui.Field<DataGridView>(choose, "dgGrid");
                    Views.Select(batches, "EmployeeExamRecordBatchID", first);
                    Views.Press(choose, "btnOK");
                });
                Views.Press(batch, "btnSelect");
                grid = Ui.Field<DataGridView>(batch, "dgGrid");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("稽查科", Ui.Field<TextBox>(batch, "txtDepartment").Text);
                // Cells of a loaded batch stay read-only until btnEdit is pressed.
                Assert.True(grid.Rows[0].Cells[2].ReadOnly);
                Views.Press(batch, "btnEdit");
                Assert.False(grid.Rows[0].Cells[2].ReadOnly);
                Check(grid, seed.Employees[0], seed.Contents[2], false);
                Check(grid, seed.Employees[0], seed.Contents[1], true);
                Views.Press(batch, "btnSave");
                Views.Loaded(records);
                AssertCard(seed.Cards[0], 2f, 3f);
                AssertCard(seed.Cards[1], 0f, 1.5f);
                Assert.Equal(0, Db.Id("SELECT count(*) FROM EmployeeExamRecordBatch WHERE EmployeeExamRecordBatchID = @p0", first));
                int second = SavedBatch(seed);

                batch = OpenBatch(out records);
                Ui.OnOpen<ChooseBatch>(choose =>
                {
                    Views.Select(Ui.Field<DataGridView>(choose, "dgGrid"), "EmployeeExamRecordBatchID", second);
                    Views.Press(choose, "btnOK");
                });
                Views.Press(batch, "btnSelect");
                grid = Ui.Field<DataGridView>(batch, "dgGrid");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells[1].Value) == seed.Employees[0]).Cells[0];
                // Content 0's deduction is raised to 5 before the delete. This shows whether the
                // delete takes off the points stored on the lines or the content's current points.
                // Card 0 must return to 0 and 1.5, whereas using current points would give 2 - 5 =
                // -3.
                Db.Scalar("UPDATE EmployeeExamContent SET DeductionPoints = 5 WHERE EmployeeExamContentID = @p0", seed.Contents[0]);
                Views.Press(batch, "btnDelete");
                Views.Loaded(records);
                AssertCard(seed.Cards[0], 0f, 1.5f);
                // Card 1 keeps its 1.5 bonus, because only the deleted row's employee loses
                // points; one grid row is left.
                AssertCard(seed.Cards[1], 0f, 1.5f);
                Assert.Equal(1, grid.Rows.Count);
            });
        }

        /// <summary>
        /// Each save fixes the previous fault and adds a new one: empty department, empty person, a
        /// date in the next year, then no type. The four messages must come in that order, and no
        /// line may be stored with a batch.
        /// </summary>
        [Fact]
        public void SavingIsRefusedWithoutDepartmentTypeOrPersonOrOutsideTheYear()
        {
            Seed seed = new Seed();
            Ui.Run(() =>
            {
                Control records;
                EmployeeExamRecordBatch batch = OpenBatch(out records);
                DataGridView grid = New(batch, seed);
                Check(grid, seed.Employees[0], seed.Contents[0], true);
                Describe(batch, seed, "", "刘", new DateTime(Year, 6, 1));
                Views.Press(batch, "btnSave");
                Describe(batch, seed, "稽查科", "", new DateTime(Year, 6, 1));
                Views.Press(batch, "btnSave");
                Describe(batch, seed, "稽查科", "刘", new DateTime(Year + 1, 1, 1));
                Views.Press(batch, "btnSave");
                Describe(batch, seed, "稽查科", "刘", new DateTime(Year, 6, 1));
                ComboBox types = Ui.Field<ComboBox>(batch, "cboExamType");
                types.SelectedIndex = -1;
                types.SelectedIndex = -1;
                Views.Press(batch, "btnSave");
                Assert.Equal(new[] { "请输入考评部门!", "请输入考评人", "请登记本年度的考评记录", "请选择考评类型" }, Ui.Messages);
                // IS NOT NULL leaves out the seeded line, which has no batch.
                Assert.Equal(0, Db.Id("SELECT count(*) FROM EmployeeExamRecordDetails WHERE EmployeeExamContentID = ANY(@p0) AND EmployeeExamRecordBatchID IS NOT NULL", seed.Contents));
            });
        }

        /// <summary>
        /// Only the first grid row's employee gets a card, added after the chooser built the grid.
        /// The save must stop at the second row with one message naming that employee. It must also
        /// take back its work for the first row: that card keeps 0 and 0, and no batch or line is
        /// left.
        /// </summary>
        [Fact]
        public void AnEmployeeWithoutACardForTheYearStopsTheSaveAndTakesBackTheRowsBefore()
        {
            Seed seed = new Seed(cards: false);
            Ui.Run(() =>
            {
                Control records;
                EmployeeExamRecordBatch batch = OpenBatch(out records);
                DataGridView grid = New(batch, seed);
                // Ids are read in grid order, so the first and second rows are the grid's own,
                // whatever order the chooser listed the employees in.
                int[] rows = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells[1].Value)).ToArray();
                int card = Db.Id("INSERT INTO EmployeeExamRecord (EmployeeID, Year, EmployeeTypeID, BasePoints, DeductionPoints, BonusPoints, FinalPoints) VALUES (@p0, @p1, 1, 100, 0, 0, 100) RETURNING EmployeeExamRecordID", rows[0], Year);
                Check(grid, rows[0], seed.Contents[0], true);
                Check(grid, rows[1], seed.Contents[0], true);
                Describe(batch, seed, "稽查科", "刘", new DateTime(Year, 6, 1));
                int batches = Db.Id("SELECT count(*) FROM EmployeeExamRecordBatch");
                Views.Press(batch, "btnSave");
                Assert.Equal(new[] { Db.Scalar("SELECT Name FROM Employee WHERE EmployeeID = @p0", rows[1]) + " 未建立" + Year + "年度绩效考核卡！" }, Ui.Messages);
                AssertCard(card, 0f, 0f);
                Assert.Equal(batches, Db.Id("SELECT count(*) FROM EmployeeExamRecordBatch"));
                // With cards false, Seed wrote no lines, so any line on these contents would have
                // come from the stopped save.
                Assert.Equal(0, Db.Id("SELECT count(*) FROM EmployeeExamRecordDetails WHERE EmployeeExamContentID = ANY(@p0)", seed.Contents));
            });
        }
    }
}
