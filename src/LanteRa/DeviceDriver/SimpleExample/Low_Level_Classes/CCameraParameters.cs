/*
 * Aggregates all per-camera setting groups plus an open flag into one object that can be rebuilt
 * from XML. Each group field starts as a new empty instance, so getters return a usable object
 * unless a setter is given null. CreateInstance deserializes the whole tree through XmlSerializer,
 * which reads and writes the public properties and the public fields of each group. XML elements
 * that are missing keep those defaults. The message page reads CameraInfo and writes DigitizeModus
 * on the instance the driver exposes.
 */
namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    public class CCameraParameters
    {
        private CCameraInfo m_CamInfo = new CCameraInfo();
        private CRevisionInfo m_RevInfo = new CRevisionInfo();
        private CImageFormat m_ImageFormat = new CImageFormat();
        private CScalarPropertys m_ScalarProperty = new CScalarPropertys();
        private CSize m_Size = new CSize();
        private CTrigger m_Trigger = new CTrigger();
        private CTiming m_Timing = new CTiming();
        private CWhitebalance m_Whitebalance = new CWhitebalance();
        private CIO m_IO = new CIO();
        private CCorrection m_Correction = new CCorrection();
        private CAquisitionMode m_DigitizeModus  = new CAquisitionMode();

        private bool m_IsOpen = false;

        /// <summary>
        /// Returns null instead of throwing when the XML cannot be parsed or does not match this
        /// type, so callers must check the result.
        /// </summary>
        public static CCameraParameters CreateInstance(string strXmlSettings)
        {
            CCameraParameters testtSettings = null;
            // The reader is created outside the try, so a null string throws here rather than
            // yielding null.
            System.IO.StringReader   reader = new System.IO.StringReader (strXmlSettings);

            try
            {

                System.Xml.Serialization.XmlSerializer xmlSerializer =
                    new System.Xml.Serialization.XmlSerializer(typeof (CCameraParameters));

                testtSettings = (CCameraParameters) xmlSerializer.Deserialize(reader);

            }
            catch (System.Exception)
            {
                testtSettings = null;
            }
            finally
            {
                // Closing in finally releases the reader on both the success and the failure path.
                reader.Close();
            }

            return testtSettings;
        }

        public CCameraInfo CameraInfo
        {
            set { m_CamInfo = value; }
            get { return m_CamInfo; }
        }

        public CRevisionInfo RevInfo
        {
            set { m_RevInfo = value; }
            get { return m_RevInfo; }
        }

        public CImageFormat ImageFormat
        {
            set { m_ImageFormat = value; }
            get { return m_ImageFormat; }
        }

        public CScalarPropertys ScalarProperty
        {
            set { m_ScalarProperty = value; }
            get { return m_ScalarProperty; }
        }

        public CSize Size
        {
            set { m_Size = value; }
            get { return m_Size; }
        }

        public CTrigger Trigger
        {
            set { m_Trigger = value; }
            get { return m_Trigger; }
        }

        public CTiming Timing
        {
            set { m_Timing = value; }
            get { return m_Timing; }
        }

        public CWhitebalance Whitebalance
        {
            set { m_Whitebalance = value; }
            get { return m_Whitebalance; }
        }

        public CIO IO
        {
            set { m_IO = value; }
            get { return m_IO; }
        }

        public CCorrection Correction
        {
            set { m_Correction = value; }
            get { return m_Correction; }
        }

        public CAquisitionMode DigitizeModus
        {
            set { m_DigitizeModus = value; }
            get { return m_DigitizeModus; }
        }

        /// <summary>
        /// IsOpen is a public read/write property, so XmlSerializer stores and restores it along
        /// with the settings.
        /// </summary>
        public bool IsOpen
        {
            set { m_IsOpen = value; }
            get { return m_IsOpen; }
        }
    }
}
