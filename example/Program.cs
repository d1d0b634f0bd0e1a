/*
 * Reads a content id from the first command-line argument and opens one MySQL connection, using
 * the POSFEED_DB environment variable if it is set and a local default otherwise. It hands that
 * connection and a CDBUtil to FeedControl twice: first to list and print every feed row for the
 * id, then to fetch and print that id's detail. The same open connection serves both calls and is
 * closed at the end.
 */
using System;
using System.Collections.Generic;
using POSMySQL.POSControl;
using MySql.Data.MySqlClient;
using POSFeed;

namespace POSFeedExample
{
    /// <summary>
    /// Does a caller's part: opens the connection, lists the feed items of the content id given on
    /// the command line, then shows that id's detail.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args) {
            // Indexing args[0] throws when no argument is given, and int.Parse throws when the
            // argument is not an integer; both happen before any connection is opened.
            int contentId = int.Parse(args[0]);
            MySqlConnection conn = new MySqlConnection(Environment.GetEnvironmentVariable("POSFEED_DB")
                ?? "server=localhost;user=posfeed;password=posfeed;database=posfeed");
            conn.Open();
            CDBUtil dbUtil = new CDBUtil();
            FeedControl feedControl = new FeedControl();

            List<FeedModel> listFeed = feedControl.ListFeed(dbUtil, conn, contentId);
            Console.WriteLine("ListFeed({0}): {1} item(s)", contentId, listFeed.Count);
            foreach (FeedModel model in listFeed)
            {
                Console.WriteLine("  ContentId={0} SectionId={1} CatgoryId={2} Title={3} Description={4} Detail={5}",
                    model.ContentId, model.SectionId, model.CatgoryId, model.Title, model.Description, model.Detail);
                Console.WriteLine("  CreateDate={0} ModifyDate={1} StartPublishDate={2} FinishPublishDate={3} InsertStaff={4} UpdateStaff={5}",
                    model.CreateDate, model.ModifyDate, model.StartPublishDate, model.FinishPublishDate,
                    model.InsertStaff, model.UpdateStaff);
            }

            // This uses the same id as the list above. The tests expect an id with no rows to
            // still return a blank model, so in that case Title and Detail print as empty text.
            FeedModel detail = feedControl.GetFeedDetail(dbUtil, conn, contentId);
            Console.WriteLine("GetFeedDetail({0}): Title={1} Description={2} Detail={3} InsertStaff={4} CreateDate={5}",
                contentId, detail.Title, detail.Description, detail.Detail, detail.InsertStaff, detail.CreateDate);
            conn.Close();
        }
    }
}
