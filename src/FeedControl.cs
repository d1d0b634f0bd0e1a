/*
 * Reads rows of the feedcontent table into FeedModel objects through the CDBUtil helper, on a
 * connection the caller supplies. ListFeed maps every row that matches a content id to its own
 * model. GetFeedDetail folds the matching rows into one model with a smaller set of columns. Both
 * methods build the query text from the integer id and copy only columns that are not NULL. They
 * close the reader before returning, and neither opens or closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using POSMySQL.POSControl;
using MySql.Data.MySqlClient;

namespace POSFeed
{
    public class FeedControl
    {
        /// <summary>
        /// Returns an empty list when no row has the given ContentID.
        /// </summary>
        public List<FeedModel> ListFeed(CDBUtil dbUtil, MySqlConnection conn, int contentId) {
            List<FeedModel> listFeed = new List<FeedModel>();
            // The id is an int, so the text is plain digits, for example ContentID=42.
            string sqlStr = "SELECT * FROM feedcontent WHERE ContentID=" + contentId;
            // The reader is closed after the loop, and disposed if a read throws.
            using MySqlDataReader myReader = dbUtil.sqlRetrive(sqlStr, conn);
            while (myReader.Read())
            {
                FeedModel model = new FeedModel();
                // A NULL column is skipped, so that property keeps its default: 0, null, or
                // DateTime.MinValue. Published, Status and FileType are never read here.
                if (myReader["ContentID"] != System.DBNull.Value)
                    model.ContentId = myReader.GetInt32("ContentID");
                if (myReader["SectionID"] != System.DBNull.Value)
                    model.SectionId = myReader.GetInt32("SectionID");
                // The column name is spelled CatgoryID, matching the CatgoryId property.
                if (myReader["CatgoryID"] != System.DBNull.Value)
                    model.CatgoryId = myReader.GetInt32("CatgoryID");
                if (myReader["Title"] != System.DBNull.Value)
                    model.Title = myReader.GetString("Title");
                if (myReader["Description"] != System.DBNull.Value)
                    model.Description = myReader.GetString("Description");
                if (myReader["Detail"] != System.DBNull.Value)
                    model.Detail = new StringBuilder(myReader.GetString("Detail"));
                if (myReader["Created"] != System.DBNull.Value)
                    model.CreateDate = myReader.GetDateTime("Created");
                if (myReader["Modified"] != System.DBNull.Value)
                    model.ModifyDate = myReader.GetDateTime("Modified");
                if (myReader["StartPublished"] != System.DBNull.Value)
                    model.StartPublishDate = myReader.GetDateTime("StartPublished");
                if (myReader["FinishPublished"] != System.DBNull.Value)
                    model.FinishPublishDate = myReader.GetDateTime("FinishPublished");
                if (myReader["InsertStaffID"] != System.DBNull.Value)
                    model.InsertStaff = myReader.GetInt32("InsertStaffID");
                if (myReader["UpdateStaffID"] != System.DBNull.Value)
                    model.UpdateStaff = myReader.GetInt32("UpdateStaffID");
                listFeed.Add(model);
            }
            // Closing here releases the reader before the list is returned, and the using
            // declaration disposes it again at the end of the method.
            myReader.Close();
            return listFeed;        
        }

        /// <summary>
        /// Returns a model even when nothing matches; it then holds only defaults, with Title and
        /// Detail null.
        /// </summary>
        public FeedModel GetFeedDetail(CDBUtil dbUtil, MySqlConnection conn, int contentId) {
            string sqlStr = "SELECT * FROM feedcontent WHERE ContentID=" + contentId;
            using MySqlDataReader myReader = dbUtil.sqlRetrive(sqlStr, conn);
            FeedModel model = new FeedModel();
            // When several rows match, later non-NULL values overwrite earlier ones. A NULL in a
            // later row leaves the earlier value in place.
            while (myReader.Read())
            {
                if (myReader["Detail"] != System.DBNull.Value)
                    model.Detail = new StringBuilder(myReader.GetString("Detail"));
                if (myReader["Title"] != System.DBNull.Value)
                    model.Title = myReader.GetString("Title");
                if (myReader["Description"] != System.DBNull.Value)
                    model.Description = myReader.GetString("Description");
                if (myReader["InsertStaffID"] != System.DBNull.Value)
                    model.InsertStaff = myReader.GetInt32("InsertStaffID");
                if (myReader["Created"] != System.DBNull.Value)
                    model.CreateDate = myReader.GetDateTime("Created");
            }
            myReader.Close();
            return model;
        }
    }
}
