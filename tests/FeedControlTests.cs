/*
 * Checks FeedControl's ListFeed and GetFeedDetail against rows written straight into the
 * feedcontent table. xUnit builds a new instance for each test, so the constructor opens a
 * connection and transaction per test and Dispose rolls them back. Insert writes through that
 * transaction, and FeedControl is given the same connection, so it sees the uncommitted rows.
 * Assertions compare object arrays so that one check covers many fields at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using POSFeed;
using POSMySQL.POSControl;
using Xunit;

namespace POSFeed.Tests
{
    /// <summary>
    /// Runs FeedControl and CDBUtil against the MariaDB that db.sh sets up. Each test inserts its
    /// rows in a transaction that is rolled back, so no test sees another's rows.
    /// </summary>
    public class FeedControlTests : IDisposable
    {
        private readonly MySqlConnection _conn;
        private readonly MySqlTransaction _tx;
        private readonly FeedControl _control = new FeedControl();
        private readonly CDBUtil _dbUtil = new CDBUtil();
        private static readonly DateTime Day1 = new DateTime(2026, 1, 2, 3, 4, 5);
        /// <summary>
        /// These are two distinct timestamps, so a test can tell which row's date ended up in the
        /// model.
        /// </summary>
        private static readonly DateTime Day2 = new DateTime(2026, 2, 3, 4, 5, 6);

        public FeedControlTests() {
            _conn = new MySqlConnection(Environment.GetEnvironmentVariable("POSFEED_DB")
                ?? "server=localhost;user=posfeed;password=posfeed;database=posfeed");
            _conn.Open();
            _tx = _conn.BeginTransaction();
        }

        public void Dispose() {
            _tx.Rollback();
            _conn.Close();
        }

        /// <summary>
        /// Inserts one row with the values in the table's column order; missing or null values store NULL.
        /// </summary>
        private void Insert(params object[] values) {
            // Joining 0 to 11 gives "INSERT INTO feedcontent VALUES (@p0,@p1,...,@p11)", which is
            // twelve positional parameters. The table therefore needs exactly twelve columns, in
            // the order the tests pass values.
            MySqlCommand command = new MySqlCommand("INSERT INTO feedcontent VALUES (@p"
                + string.Join(",@p", Enumerable.Range(0, 12)) + ")", _conn, _tx);
            for (int i = 0; i < 12; i++)
                command.Parameters.AddWithValue("@p" + i, i < values.Length && values[i] != null ? values[i] : DBNull.Value);
            command.ExecuteNonQuery();
        }

        [Fact]
        public void ListFeed_MapsEveryColumnOfEachMatchingRow_NullsLeaveDefaults() {
            // Two rows share id 901 (one full, one with only the id), and the rows for 902 and
            // 40000 must not appear when listing 901.
            Insert(901, 2, 3, "Sale", "Summary", "Body", Day1, Day2, Day1, Day2, 7, 8);
            Insert(901);
            Insert(902, null, null, "Other");
            Insert(40000, null, null, "Wide id");

            List<FeedModel> feeds = _control.ListFeed(_dbUtil, _conn, 901);

            Assert.Equal(2, feeds.Count);
            // The two 901 rows are told apart by Title, and Detail is compared through its
            // ToString.
            FeedModel full = feeds.Single(f => f.Title != null);
            Assert.Equal(new object[] { 901, 2, 3, "Sale", "Summary", "Body", Day1, Day2, Day1, Day2, 7, 8 },
                new object[] { full.ContentId, full.SectionId, full.CatgoryId, full.Title, full.Description,
                    full.Detail.ToString(), full.CreateDate, full.ModifyDate, full.StartPublishDate,
                    full.FinishPublishDate, full.InsertStaff, full.UpdateStaff });
            FeedModel blank = feeds.Single(f => f.Title == null);
            // The id-only row must keep default values: zero for ints, null for Description and
            // Detail, and DateTime.MinValue for dates.
            Assert.Equal(new object[] { 901, 0, 0, null, null, DateTime.MinValue, DateTime.MinValue, 0, 0 },
                new object[] { blank.ContentId, blank.SectionId, blank.CatgoryId, blank.Description, blank.Detail,
                    blank.CreateDate, blank.FinishPublishDate, blank.InsertStaff, blank.UpdateStaff });
            // The 40000 row must come back alone, with its id intact.
            Assert.Equal(40000, _control.ListFeed(_dbUtil, _conn, 40000).Single().ContentId);
        }

        [Fact]
        public void GetFeedDetail_FillsOnlyTheDetailFields() {
            Insert(903, 2, 3, "Sale", "Summary", "Body", Day1, Day2, Day1, Day2, 7, 8);

            FeedModel detail = _control.GetFeedDetail(_dbUtil, _conn, 903);

            Assert.Equal(new object[] { "Sale", "Summary", "Body", 7, Day1 },
                new object[] { detail.Title, detail.Description, detail.Detail.ToString(), detail.InsertStaff,
                    detail.CreateDate });
            // Fields that GetFeedDetail does not fill stay at their defaults, even though the row
            // has values for them.
            Assert.Equal(new object[] { 0, 0, 0, DateTime.MinValue, 0 },
                new object[] { detail.ContentId, detail.SectionId, detail.CatgoryId, detail.ModifyDate,
                    detail.UpdateStaff });
        }

        [Fact]
        public void GetFeedDetail_LaterRowsOverwrite_NullKeepsEarlierValue() {
            // Both rows share an id. The second row's Title, Description and CreateDate must
            // replace the first's, while its NULL Detail and NULL InsertStaff must leave "Old
            // body" and 7 in place.
            Insert(904, null, null, "Old", "Old summary", "Old body", Day1, null, null, null, 7);
            Insert(904, null, null, "New", "New summary", null, Day2);

            FeedModel detail = _control.GetFeedDetail(_dbUtil, _conn, 904);

            Assert.Equal(new object[] { "New", "New summary", "Old body", 7, Day2 },
                new object[] { detail.Title, detail.Description, detail.Detail.ToString(), detail.InsertStaff,
                    detail.CreateDate });
        }

        [Fact]
        public void NoMatch_GivesEmptyListAndBlankModel() {
            Insert(905, null, null, "Other");

            // An id with no rows gives an empty list rather than null, and GetFeedDetail still
            // returns a model, with every field unset.
            Assert.Empty(_control.ListFeed(_dbUtil, _conn, 906));
            FeedModel detail = _control.GetFeedDetail(_dbUtil, _conn, 906);
            Assert.Null(detail.Title);
            Assert.Null(detail.Detail);
            Assert.Equal(DateTime.MinValue, detail.CreateDate);
        }
    }
}
