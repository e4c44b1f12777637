/*
 * Holds the state for one media entry in the converter: the media item, its conversion options,
 * its metadata and a few selection values. Only the MediaItemInfo and ConvertOptionInfo setters do
 * extra work, raising their change events so listeners can refresh. All other properties simply
 * read and write their backing fields.
 */
using System;
using System.Windows.Forms;
using VideoConVerterApp;
using VideoConVerterApp.CustContrls;
using static VideoConVerterApp.StructDLL;

namespace VideoConVerterApp.CustContrls
{
    public class ItemConfigInfo
    {
        private MediaItem _mediaItemInfo;
        private ConvertOption _convertOptionInfo;
        private string _frameRateSected;//视频帧率后面的描述
        private int _vCode = 0;
        //记录watermarkPanel所在的列的索引，否则会因为code大小问题导致索引不对
        private int watermarkSelect = 0;

        private MetaData _metaDatInfo;
        /// <summary>
        /// Starts false and changes only through IsLoadMetaInfo; nothing here sets it when
        /// MetaDatInfo is assigned.
        /// </summary>
        private bool isLoadMetaInfo = false;
        public event EventHandler MediaItemInfoChanged;
        public event EventHandler ConvertOptionInfoChanged;
        /// <summary>
        /// The setter raises MediaItemInfoChanged on every assignment, even when the same item or
        /// null is assigned again, and only after the field is stored, so handlers read the new
        /// value.
        /// </summary>
        public MediaItem MediaItemInfo 
        {
            set
            {
                _mediaItemInfo = value;
                if (MediaItemInfoChanged != null)
                {
                    MediaItemInfoChanged(this, EventArgs.Empty);
                }
            }
            get
            {
                
                return _mediaItemInfo;
            }
        }
        public ConvertOption ConvertOptionInfo 
        {
            set 
            {
                _convertOptionInfo = value;
                // With no subscribers the event field is null, so this check skips raising the
                // event.
                if (ConvertOptionInfoChanged != null)
                {
                    ConvertOptionInfoChanged(this, new EventArgs());
                }
            }
            get 
            {
                return _convertOptionInfo;
            }
        }

        public string FrameRateSected
        {
            get { return _frameRateSected; }
            set { _frameRateSected = value; }
        }

        public int VCode
        {
            get { return _vCode; }
            set { _vCode = value; }
        }

        public int WatermarkSelect
        {
            get { return watermarkSelect; }
            set { watermarkSelect = value; }
        }

        public MetaData MetaDatInfo
        {
            get { return _metaDatInfo; }
            set { _metaDatInfo = value; }
        }

        public bool IsLoadMetaInfo
        {
            get { return isLoadMetaInfo; }
            set { isLoadMetaInfo = value; }
        }
    }
}
