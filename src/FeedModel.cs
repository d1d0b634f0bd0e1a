/*
 * Holds one feedcontent row as private fields, each exposed by a get/set property with no checks.
 * The empty constructor leaves every field at its default so a caller can fill them one by one, as
 * FeedControl does. The full constructor assigns all fifteen fields in one call.
 */
using System;
using System.Text;

namespace POSFeed
{
    public class FeedModel
    {
        private int _contentId;    
        private int _sectionId;
        private int _catgoryId;
        private String _title;
        private String _description;
        /// <summary>
        /// StringBuilder is a reference type, so the constructor and the setter store the caller's
        /// instance. Later edits through either reference show up in both.
        /// </summary>
        private StringBuilder _detail;
        /// <summary>
        /// FeedControl never sets this, Status or FileType, so models it builds keep false and 0
        /// here.
        /// </summary>
        private bool _published;
        /// <summary>
        /// An unset date, including one whose column was NULL, reads back as DateTime.MinValue.
        /// </summary>
        private DateTime _createDate;
        private DateTime _modifyDate;
        private DateTime _startPublishDate;
        private DateTime _finishPublishDate;
        private int _insertStaff;
        private int _updateStaff;
        private int _status;
        private int _fileType; 

        /// <summary>
        /// Leaves strings and Detail null, numbers 0 and dates DateTime.MinValue until the
        /// properties are set.
        /// </summary>
        public FeedModel() { }

        /// <summary>
        /// The arguments are assigned in the same order as the fields are declared.
        /// </summary>
        public FeedModel(int contentId, int sectionId, int catgoryId, string title,
            string description, StringBuilder detail, bool published, DateTime createDate, DateTime modifyDate,
            DateTime startPublishDate, DateTime finishPublishDate, int insertStaff, int updateStaff, int status, int fileType) {
                _contentId = contentId;
	            _sectionId = sectionId;
	            _catgoryId = catgoryId;
	            _title = title;
	            _description = description;
	            _detail = detail;
                _published = published;
	            _createDate = createDate;
	            _modifyDate = modifyDate;
	            _startPublishDate = startPublishDate;
	            _finishPublishDate = finishPublishDate;
	            _insertStaff = insertStaff;
	            _updateStaff = updateStaff;
                _status = status;
                _fileType = fileType;
        }

        public int FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }        

        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public int UpdateStaff
        {
            get { return _updateStaff; }
            set { _updateStaff = value; }
        }

        /// <summary>
        /// Filled from the InsertStaffID column, so it holds that id and not a staff record.
        /// </summary>
        public int InsertStaff
        {
            get { return _insertStaff; }
            set { _insertStaff = value; }
        }

        public DateTime FinishPublishDate
        {
            get { return _finishPublishDate; }
            set { _finishPublishDate = value; }
        }

        public DateTime StartPublishDate
        {
            get { return _startPublishDate; }
            set { _startPublishDate = value; }
        }

        public DateTime ModifyDate
        {
            get { return _modifyDate; }
            set { _modifyDate = value; }
        }

        public DateTime CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        public bool Published
        {
            get { return _published; }
            set { _published = value; }
        }
        
        public StringBuilder Detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// The spelling matches the CatgoryID column read by FeedControl.
        /// </summary>
        public int CatgoryId
        {
            get { return _catgoryId; }
            set { _catgoryId = value; }
        }

        public int SectionId
        {
            get { return _sectionId; }
            set { _sectionId = value; }
        }

        public int ContentId
        {
            get { return _contentId; }
            set { _contentId = value; }
        }
    }
}
