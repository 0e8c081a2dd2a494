/*
 * Saves a CnaValue to an XML file and reads one back with XmlSerializer, and holds the
 * DispatcherTimer tick handlers that turn flags off. Serialize first copies the valid ExtModelCode
 * value and the given camera number into fields, then writes the whole object. Deserialize
 * rebuilds a new instance from such a file. Each tick handler stops the timer that raised it and
 * clears one flag (Call, TallyR, TallyG or TallyY), so every timer start gives at most one reset.
 */
using System;
using System.IO;
using System.Windows.Threading;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml;
using System.Runtime.Serialization.Formatters.Binary;


namespace Telririx.Common.CnaClassLibrary
{
    // タリーランプ状態クラス
    public partial class CnaValue : INotifyPropertyChanged
    {
        /*********
         * 関数
         *********/
        public CnaValue() : this(null)
        {
        }


        public void Serialize(string file_name, int cameraNumber, string comment)
        {
            System.IO.FileStream fs = null;
            try
            {

                #region シリアル化

                // An invalid ExtModelCode leaves m_extModelCode at its earlier value, and that
                // earlier value is what gets written.
                if (this.ExtModelCode.m_valid)
                {
                    this.m_extModelCode = this.ExtModelCode.m_value;
                }

                this.m_cameraNumber = cameraNumber;

                System.Xml.Serialization.XmlSerializer sri = new XmlSerializer(typeof(CnaValue));
                // FileMode.Create replaces any existing file of that name, so an earlier save is
                // overwritten rather than appended to.
                fs = new System.IO.FileStream(file_name, System.IO.FileMode.Create);
                sri.Serialize(fs, this);
                #endregion

            }
            catch
            {
                // Any serializer or I/O exception reaches the caller unchanged, after the finally
                // block has closed the stream.
                throw;
            }
            finally
            {
                // Closing here also releases the file handle when Serialize throws part way. A
                // file that is half written stays on disk.
                if (fs != null) fs.Close();

            }
        }

        /// <summary>
        /// A missing file makes FileMode.Open throw. That exception, like malformed XML from the
        /// serializer, reaches the caller after the stream is closed, so null is returned only if
        /// the cast fails.
        /// </summary>
        public static CnaValue Deserialize(string file_name)
        {
            CnaValue cnaValue = null;

            System.IO.FileStream fs = null;
            try
            {
                System.Xml.Serialization.XmlSerializer sri = new XmlSerializer(typeof(CnaValue));
                fs = new System.IO.FileStream(file_name, System.IO.FileMode.Open);
                cnaValue = sri.Deserialize(fs) as CnaValue;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (fs != null) fs.Close();
            }
            return cnaValue;
        }


        /// <summary>
        /// The timer is stopped before Call is cleared, so the flag is set false once and not again
        /// on later intervals.
        /// </summary>
        private void CallTimer_Tick(object sender, EventArgs e)
        {
            Console.WriteLine("CnaValue.Call Timer Tickハンドラー() DateTime.Now:{0}", DateTime.Now.ToString("hh:mm:ss.fff"));
            // The sender must be the DispatcherTimer that owns this handler, because Stop is
            // called on it directly.
            DispatcherTimer timer = sender as DispatcherTimer;
            timer.Stop();
            this.Call = false;

        }


        /// <summary>
        /// The log line shows m_cameraNumber, which is the value last stored in that field, such as
        /// the one Serialize stores.
        /// </summary>
        private void TallyRTimer_Tick(object sender, EventArgs e)
        {
            Console.WriteLine("CnaValue[{0}].TallyR Timer Tickハンドラー DateTime.Now:{1}", this.m_cameraNumber, DateTime.Now.ToString("hh:mm:ss.fff"));
            DispatcherTimer timer = sender as DispatcherTimer;
            timer.Stop();
            this.TallyR = false;

        }

        private void TallyGTimer_Tick(object sender, EventArgs e)
        {
            Console.WriteLine("CnaValue[{0}].TallyG Timer Tickハンドラー DateTime.Now:{1}", this.m_cameraNumber, DateTime.Now.ToString("hh:mm:ss.fff"));

            DispatcherTimer timer = sender as DispatcherTimer;
            timer.Stop();
            this.TallyG = false;
        }

        private void TallyYTimer_Tick(object sender, EventArgs e)
        {

            Console.WriteLine("CnaValue[{0}].TallyY Timer Tickハンドラー DateTime.Now:{1}", this.m_cameraNumber, DateTime.Now.ToString("hh:mm:ss.fff"));


            DispatcherTimer timer = sender as DispatcherTimer;
            timer.Stop();
            this.TallyY = false;
    }

    }
}
