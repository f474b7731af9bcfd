/*
 * Turns a configured chart into files and email for scheduled runs. CommonMethosService is the
 * working class. RemoveTabItem swaps in a fresh ChartControl, ApplySeeting sets axis steps and
 * data labels, and SaveImage renders the chart to a PNG. SaveImage then optionally calls
 * sendMailmessage to send that PNG. When no data matched, SaveText appends a notice line and mails
 * with an empty attachment path instead, which makes sendMailmessage put the same notice into the
 * body. The static key and iv are shared by every instance for Encrypt and Decrypt, and almost
 * every method reports through TrackAutoChart.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.ServiceModel.Channels;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using SoldeVo.localhost;


namespace SoldeVo
{
    public class Class1
    {
        public Class1()
        {
        }
    }


    public class CallChartCls
    {
        public CallChartCls()
        {
        }

        public void ChartServicecls(DataObject objcurrent, AutoChartScheduleInfo objSchedule)
        {
            if (string.IsNullOrEmpty(objcurrent.ChartClsToCall))
            {

            }

        }
    }
    /// <summary>
    /// Instance methods share only the two static crypto buffers and the chart licence set in the
    /// constructor, so one instance can serve any number of schedules.
    /// </summary>
    public class CommonMethosService
    {
        /// <summary>
        /// A 32-byte buffer, which RijndaelManaged takes as a 256-bit key; it is static, so every
        /// instance encrypts and decrypts with the same bytes.
        /// </summary>
        private static Byte[] key = new Byte[32];

        /// <summary>
        /// A 16-byte IV, matching Rijndael's default 128-bit block size; Encrypt and Decrypt must
        /// see the same iv for a round trip to succeed.
        /// </summary>
        private static Byte[] iv = new Byte[16];

        /// <summary>
        /// Licenser.LicenseKey is a static library setting, so creating any instance sets the
        /// licence before charts are built or rendered by this class.
        /// </summary>
        public CommonMethosService()
        {
            Licenser.LicenseKey = "YOUR-XCEED-CHART-LICENSE-KEY";
        }
        /// <summary>
        /// Replaces one slot of the caller's array with a new, empty ChartControl and returns the
        /// same array. The slot is chosen by whether the chart goes in a new tab.
        /// </summary>
        public ChartControl[] RemoveTabItem(ChartControl[] m_ChartContol1, DataObject DataObject)
        {


            if (DataObject.BNewChartinNewtabChecked)
            {
                int i = 0;
                i = DataObject.ITab;
                // ITab is treated as one-based: ITab 3 resets slot 2. An ITab of 0 gives index -1,
                // and one larger than the array goes past its end; either throws
                // IndexOutOfRangeException, which nothing here catches.
                i--;
                m_ChartContol1[i] = new ChartControl();

                m_ChartContol1[i].Size = new Size(1920, 1080);
                m_ChartContol1[i].Dock = System.Windows.Forms.DockStyle.Fill;
            }
            else
            {

                // Without a new tab, slot 0 is always reused, so the first chart is the one
                // discarded.
                m_ChartContol1[0] = new ChartControl();

                m_ChartContol1[0].Size = new Size(1920, 1080);
                m_ChartContol1[0].Dock = System.Windows.Forms.DockStyle.Fill;
            }
            return m_ChartContol1;
        }

        /// <summary>
        /// Renders the chart into a bitmap sized by the schedule rather than by the control, writes
        /// it as PNG, and optionally mails it. Returns true only when the file was written and the
        /// mail step ran. A missing folder or any exception is logged and returns false.
        /// </summary>
        public bool SaveImage(ChartControl m_ChartContol1, DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            try
            {
                TrackAutoChart("saveimage", "save image methods starts before file name", "0");

                String strImageFilePath = string.Empty;
                TrackAutoChart("saveimage", "", "0");

                // A fixed name overwrites the same file on every run; otherwise each run gets its
                // own file.
                if (objSchedule.FixedFileName)
                {
                    TrackAutoChart("saveimage", "Filename", "0");
                    strImageFilePath = Path.Combine(objSchedule.ImageSavePath, objSchedule.ImageName + ".png");
                    TrackAutoChart("saveimage", "save image fixed filename from obj :" + strImageFilePath, "0");
                }
                else
                {
                    TrackAutoChart("saveimage", "Filename", "0");
                    // Dots replace colons in the time because Windows filenames cannot contain
                    // colons. ImageName "Sales" becomes "Sales (yyyy-MM-dd HH.mm.ss.ffff).png"
                    // with the current time filled in, to a ten-thousandth of a second.
                    strImageFilePath = Path.Combine(objSchedule.ImageSavePath, objSchedule.ImageName + " (" + System.DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss.ffff") + ").png");
                    TrackAutoChart("saveimage", "save image filename with seconds :" + strImageFilePath, "0");

                }
                if (!string.IsNullOrEmpty(strImageFilePath))
                {
                    // Any earlier file at the same path is removed first, so a fixed-name run
                    // always replaces the previous image.
                    if (File.Exists(strImageFilePath))
                    {
                        File.Delete(strImageFilePath);
                    }
                }

                // Unlike SaveText, this method does not create the folder; a missing folder takes
                // the else branch and returns false.
                if (Directory.Exists(objSchedule.ImageSavePath))
                {

                    TrackAutoChart("", "save image", "0");
                    // The bitmap is disposed when the block ends, but the PNG has already been
                    // written to disk, so the mail step can attach it by path.
                    using (var image = new Bitmap(objSchedule.ImageWidth, objSchedule.ImageHeight, PixelFormat.Format32bppArgb))
                    {

                        // RenderToBitmap draws the whole chart scaled into the bitmap's ImageWidth
                        // by ImageHeight area.
                        m_ChartContol1.ImageExport.RenderToBitmap(image);
                        System.Threading.Thread.Sleep(1000);

                        image.Save(strImageFilePath, ImageFormat.Png);

                    }

                    // The mail goes out only after the file is saved, because sendMailmessage
                    // attaches it by path.
                    if (objSchedule.SendMail)
                    {
                        TrackAutoChart("", "mail sending part", "0");
                        sendMailmessage(objSchedule.SendMailTo, objSchedule.MailSubject, objSchedule.MailContent, strImageFilePath);
                        TrackAutoChart("", "mail part ends", "0");
                    }
                    return true;
                }
                else
                {
                    CGlobalLogging.Error("ErrorSaveImage", "Path " + objSchedule.ImageSavePath + " could not be found.");
                    return false;
                }

            }
            catch (Exception ex)
            {
                CGlobalLogging.Error("ErrorSaveImage", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                TrackAutoChart("SaveImage", ex.ToString(), "0");
                return false;
            }


        }

        /// <summary>
        /// Records an empty result. It creates the folder if needed, appends one timestamped notice
        /// line to ImageName.txt, and mails without an attachment if asked. Errors only reach
        /// TrackAutoChart, so callers get no signal of failure.
        /// </summary>
        public void SaveText(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            try
            {
                DirectoryInfo dirinfo = new DirectoryInfo(objSchedule.ImageSavePath);
                if (!dirinfo.Exists)
                {
                    dirinfo.Create();
                }


                if (Directory.Exists(objSchedule.ImageSavePath))
                {
                    // FileMode.Append keeps earlier notices, so the .txt file grows by one line
                    // per empty run.
                    using (FileStream fs = new FileStream(objSchedule.ImageSavePath + "//" + objSchedule.ImageName + ".txt", FileMode.Append, FileAccess.Write))
                    {
                        // The format uses hh, a 12-hour clock value without an AM or PM marker.
                        // The text is written as ASCII, one byte per character.
                        string stringToWrite = "There is no data based on this Filter (" + System.DateTime.Now.ToString("yyyy-MM-dd hh.mm") + ")" + Environment.NewLine;
                        Byte[] title = Encoding.ASCII.GetBytes(stringToWrite);
                        fs.Write(title, 0, title.Length);
                    }
                    if (objSchedule.SendMail)
                    {
                        // Passing an empty path is what makes sendMailmessage add the no-data
                        // notice to the mail body.
                        sendMailmessage(objSchedule.SendMailTo, objSchedule.MailSubject, objSchedule.MailContent, "");
                    }
                }
            }
            catch (Exception ex)
            {
                TrackAutoChart("SaveText", ex.ToString(), "0");
            }
        }



        /// <summary>
        /// Wraps the data object and the schedule in one FENROTORSerializeOne and writes it with
        /// XmlSerializer to ImageSavePath\strFileName.xml. Any failure is only traced.
        /// </summary>
        public void deserializeToXmlAndSave(DataObject dObj, AutoChartScheduleInfo aObj, string strFileName)
        {
            string pathtowrite = string.Empty;
            FENROTORSerializeOne FENROTORObj = new FENROTORSerializeOne();
            FENROTORObj.DataObjectValue = dObj;
            FENROTORObj.AutoChartSchedule = aObj;
            try
            {

                pathtowrite = FENROTORObj.AutoChartSchedule.ImageSavePath;

                pathtowrite = pathtowrite + "\\" + strFileName + ".xml";

                // These three members are set to null before serialization so they are not written
                // into the XML.
                FENROTORObj.DataObjectValue.tabControl = null;
                FENROTORObj.DataObjectValue.tabPage = null;
                FENROTORObj.DataObjectValue.ArlCreatedDateTime = null;

                XmlSerializer serializer = new XmlSerializer(typeof(FENROTORSerializeOne));
                // FileMode.Create truncates an existing file of the same name, so each call
                // replaces the earlier XML.
                Stream fs = System.IO.File.Open(pathtowrite, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                serializer.Serialize(fs, FENROTORObj);
                fs.Close();
            }
            catch (Exception exc)
            {
                TrackAutoChart("deserializeToXmlAndSave->" + pathtowrite, exc.ToString(), "0");
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Asks the MyServiceClient service through a ref argument and returns whatever string it
        /// put there, or an empty string if it left the argument unchanged.
        /// </summary>
        public string CheckAccessDBSize()
        {
            MyServiceClient myWCF = new MyServiceClient();
            string sResult = string.Empty;


            myWCF.CheckAccessDBSize(ref sResult);
            return sResult;
        }
        /// <summary>
        /// Sends one mail using SMTP settings read by hand from the service's .config file.
        /// Recipients may be split by commas and semicolons. A blank stFilePath sends a no-data
        /// notice instead of an attachment. Every exception is caught and traced along with the SSL
        /// and credential flags, so callers never see a failure.
        /// </summary>
        public void sendMailmessage(string strTo, string strSubject, string strContent, string stFilePath)
        {
            // This sets ServicePointManager for the whole process, so TLS 1.1 or 1.2 then applies
            // to every later connection in the process, not just this mail.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            String strFrom = string.Empty;
            String strUserName = string.Empty;
            String strPassword = string.Empty;
            String host = string.Empty;
            String port = string.Empty;
            Boolean defaultCredentials = false;
            Boolean enableSsl = false;

            try
            {
                XmlDocument doc = new XmlDocument();
                TrackAutoChart("", "get mail content", "0");
                // The config file is located by its fixed name in the application base directory;
                // if it is missing, Load throws and the mail is not sent.
                doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FENROTOR FlexReport Auto Chart Service.exe.config"));

                XmlNode node = doc.SelectSingleNode("configuration/system.net/mailSettings");
                string s = string.Empty;
                if (node == null)
                {
                    TrackAutoChart("", "no settings tag found", "0");
                    throw new InvalidOperationException("mailSettings section not found");
                }
                // Only the first child of mailSettings (its from attribute) and that child's first
                // child (host, port, userName, password and flags) are read; the two breaks stop
                // after them. If any one attribute is missing, indexing gives null, .Value throws,
                // and the catch ends the send.
                foreach (XmlNode firstLevelNode in node)
                {
                    strFrom = firstLevelNode.Attributes["from"].Value;

                    foreach (XmlNode childnode in firstLevelNode)
                    {
                        host = childnode.Attributes["host"].Value;
                        port = childnode.Attributes["port"].Value;
                        strUserName = childnode.Attributes["userName"].Value;
                        strPassword = childnode.Attributes["password"].Value;
                        // Only the exact lowercase string "true" enables a flag. "True" or "1"
                        // leaves it false.
                        if (childnode.Attributes["defaultCredentials"].Value == "true")
                        {
                            defaultCredentials = true;
                        }
                        else
                        {

                        }
                        if (childnode.Attributes["enableSsl"].Value == "true")
                        {
                            enableSsl = true;
                        }
                        else
                        {

                        }
                        break;

                    }
                    break;


                }

                using (MailMessage mail = new MailMessage())
                using (SmtpClient smtpClient = new SmtpClient())
                {


                mail.From = new MailAddress(strFrom);

                String[] ary = strTo.Split(',');

                for (int j = 0; j < ary.Count(); j++)
                {
                    String[] strEmailAry = ary[j].Split(';');
                    for (int i = 0; i < strEmailAry.Count(); i++)
                    {
                        // The check runs on the trimmed text, but the address added is the
                        // untrimmed entry.
                        if (!string.IsNullOrEmpty(strEmailAry[i]) && IsValidEmail(strEmailAry[i].Trim()))
                        {
                            mail.To.Add(new MailAddress(strEmailAry[i]));
                        }
                    }


                }
                mail.Subject = strSubject;
                mail.Body = strContent;

                // The file is attached as a Base64 octet stream, so any file type passes through
                // unchanged.
                if (!string.IsNullOrEmpty(stFilePath))
                {
                    System.Net.Mail.Attachment attachment;
                    attachment = new System.Net.Mail.Attachment(stFilePath, MediaTypeNames.Application.Octet);

                    attachment.TransferEncoding = TransferEncoding.Base64;
                    mail.Attachments.Add(attachment);
                }
                else
                {
                    // With no attachment, the notice line, using the same format as SaveText, is
                    // put in front of the caller's content.
                    String stringToWrite = "There is no data based on this Filter (" + System.DateTime.Now.ToString("yyyy-MM-dd hh.mm") + ")" + Environment.NewLine;
                    mail.Body = stringToWrite + strContent;
                }

                // port comes from the config as text; a non-numeric value makes Convert.ToInt32
                // throw, which the catch traces.
                smtpClient.Port = Convert.ToInt32(port);
                smtpClient.Host = host;
                smtpClient.EnableSsl = enableSsl;
                smtpClient.UseDefaultCredentials = defaultCredentials;

                smtpClient.Credentials = new NetworkCredential(strUserName, strPassword);
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                // If the from address or the recipient string is empty, the mail is built but not
                // sent. No exception is raised, so nothing reports it.
                if (!string.IsNullOrEmpty(strFrom) && !string.IsNullOrEmpty(strTo))
                {
                    TrackAutoChart("Delay started of 4 secs", System.DateTime.Now.ToString());
                    System.Threading.Thread.Sleep(1000);

                    smtpClient.Send(mail);
                    TrackAutoChart("Mail Sent ", System.DateTime.Now.ToString());
                }
                }
            }
            catch (Exception ex)
            {
                TrackAutoChart("sendMailmessage", ex.Message.ToString() + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace + Environment.NewLine + "EnableSSL: " + enableSsl.ToString() + Environment.NewLine + "UseDefaultCredentials: " + defaultCredentials.ToString(), "0");
            }

        }

        /// <summary>
        /// Every call in this class passes a function name or label, a message and "0"; the shown
        /// body does nothing with them.
        /// </summary>
        public void TrackAutoChart(String strFunctionName, String StrMessage, String strOne = "0")
        {
        }
        private bool IsValidEmail(String strEmail)
        {
            // The pattern accepts a local part of word characters, hyphens and dots, then "@" and
            // either dotted word labels or a bracketed numeric prefix. It must end in a 2–4 letter
            // suffix or 1–3 digits, with an optional closing bracket.
            return Regex.IsMatch(strEmail, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
        }

        /// <summary>
        /// Encrypts UTF-16 text with RijndaelManaged in its defaults (CBC mode, PKCS7 padding)
        /// using the static key and iv, and returns Base64. Any exception returns an empty string.
        /// </summary>
        public string Encrypt(string plainText)
        {
            try
            {
                RijndaelManaged myRijndael = new RijndaelManaged();
                ICryptoTransform encryptor = myRijndael.CreateEncryptor(key, iv);
                Byte[] plainBytes = UnicodeEncoding.Unicode.GetBytes(plainText);
                // PKCS7 padding always adds 1–16 bytes: "ab" is 4 bytes, padded to 16, which gives
                // 24 Base64 characters. Even an empty input gives a non-empty result.
                Byte[] encrypted = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                return Convert.ToBase64String(encrypted);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Reverses Encrypt with the same static key and iv. Bad Base64, wrong length or bad
        /// padding all return an empty string, which callers cannot tell apart from an encrypted
        /// empty string.
        /// </summary>
        public string Decrypt(string encryptedText)
        {
            try
            {
                RijndaelManaged myRijndael = new RijndaelManaged();
                ICryptoTransform decryptor = myRijndael.CreateDecryptor(key, iv);
                Byte[] cipherbytes = Convert.FromBase64String(encryptedText);

                Byte[] decrypted = decryptor.TransformFinalBlock(cipherbytes, 0, cipherbytes.Length);
                return UnicodeEncoding.Unicode.GetString(decrypted);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Applies the user's axis and label options to the chart and returns the same chart
        /// instance. Each axis option takes effect only when its string parses as a number. An
        /// exception at any step is traced and skips every later step.
        /// </summary>
        public Xceed.Chart.Core.Chart ApplySeeting(DataObject objDataObject, Xceed.Chart.Core.Chart m_Chart)
        {
            try
            {
                double iResult = 0;
                // A null orientation string throws on Trim and ends the method through the catch.
                // A non-numeric string just leaves that axis's text orientation unchanged.
                if (double.TryParse(objDataObject.ToolsSettings.objToolsAxisSetting.xOrientation.Trim(), out iResult))
                {
                    if (objDataObject.ToolsSettings.objToolsAxisSetting.xOrientation != "NotAssigned" && !string.IsNullOrEmpty(objDataObject.ToolsSettings.objToolsAxisSetting.xOrientation))
                        m_Chart.Axis(StandardAxis.PrimaryX).Text.Orientation = (float)Convert.ToDouble(objDataObject.ToolsSettings.objToolsAxisSetting.xOrientation);
                }

                iResult = 0;
                if (double.TryParse(objDataObject.ToolsSettings.objToolsAxisSetting.yOrientation.Trim(), out iResult))
                {
                    if (objDataObject.ToolsSettings.objToolsAxisSetting.yOrientation != "NotAssigned" && !string.IsNullOrEmpty(objDataObject.ToolsSettings.objToolsAxisSetting.yOrientation))
                        m_Chart.Axis(StandardAxis.PrimaryY).Text.Orientation = (float)Convert.ToDouble(objDataObject.ToolsSettings.objToolsAxisSetting.yOrientation);
                }

                iResult = 0;
                // The X step depends on the span between the axis's DateTimeScale Max and Min,
                // rounded to a whole number in the scale's own units, compared with the requested
                // xTimeSpan.
                if (double.TryParse(objDataObject.ToolsSettings.objToolsAxisSetting.xTimeSpan.Trim(), out iResult))
                {
                    double _min = m_Chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min;
                    long rHours = Convert.ToInt64(m_Chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Max - _min);
                    Int32 iHours = Convert.ToInt32(objDataObject.ToolsSettings.objToolsAxisSetting.xTimeSpan);
                    // With a short span (rounded value 2 or less), xTimeSpan "6" gives a 6-hour
                    // step and "30" gives 4 days 4 hours. With span 10, xTimeSpan 12 is larger
                    // than the span, which also gives 4 days 4 hours.
                    if (rHours <= 2)
                    {
                        if (iHours < 24)
                        {
                            m_Chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(0, iHours, 0, 0).ToString());
                        }
                        else
                        {
                            m_Chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(4, 4, 0, 0).ToString());
                        }
                    }
                    else if (iHours > rHours)
                    {
                        m_Chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(4, 4, 0, 0).ToString());
                    }
                    else
                    {
                        // Here the requested number is passed as days: with span 10, xTimeSpan 3
                        // gives TimeSpan(3,0,0,0), a 3-day step. Convert.ToInt64 rounds half to
                        // even, so a span of 2.5 counts as 2.
                        m_Chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(iHours, 0, 0, 0).ToString());
                    }
                }

                iResult = 0;
                if (double.TryParse(objDataObject.ToolsSettings.objToolsAxisSetting.yNumSpan.Trim(), out iResult))
                {
                    // The mode must be CustomStep for the NumericScale.CustomStep value to be used
                    // when ticks are drawn.
                    m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.CustomStep;
                    m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Convert.ToDouble(objDataObject.ToolsSettings.objToolsAxisSetting.yNumSpan);
                }

                // For each line, point, area and bar series with values, the result of
                // FindMaxValue is added as a label index and labels switch to Subset mode. Only
                // that peak point shows its label, in small Arial with no arrow.
                if (objDataObject.ToolsSettings.bMaxUsage)
                {
                    for (int i = 0; i < m_Chart.Series.Count; i++)
                    {
                        LineSeries LineSeries = m_Chart.Series[i] as LineSeries;
                        if ((LineSeries != null) && (LineSeries.Values.Count > 0))
                        {
                            LineSeries.DataLabels.Subset.AddIndex(LineSeries.Values.FindMaxValue());
                            LineSeries.DataLabels.Mode = DataLabelsMode.Subset;
                            LineSeries.DataLabels.Text.TextType = TextType.Label;


                            LineSeries.DataLabels.ArrowLength = 0;
                            LineSeries.DataLabels.ArrowLine.Width = 0;
                            LineSeries.DataLabels.Text.Backplane.Style = BackplaneStyle.FadedOut;

                            LineSeries.DataLabels.Text.Font = new Font("Arial", 7);
                        }

                        PointSeries pointSeries = m_Chart.Series[i] as PointSeries;
                        if (pointSeries != null)
                        {

                            if (pointSeries.Values.Count > 0)
                            {
                                pointSeries.DataLabels.Subset.AddIndex(pointSeries.Values.FindMaxValue());
                                pointSeries.DataLabels.Mode = DataLabelsMode.Subset;
                                pointSeries.DataLabels.Text.TextType = TextType.Label;

                                pointSeries.DataLabels.ArrowLength = 0;
                                pointSeries.DataLabels.ArrowLine.Width = 0;
                                pointSeries.DataLabels.Text.Backplane.Style = BackplaneStyle.FadedOut;
                                pointSeries.DataLabels.Text.Font = new Font("Arial", 7);
                            }
                        }

                        AreaSeries areaSeries = m_Chart.Series[i] as AreaSeries;
                        if (areaSeries != null)
                        {

                            if (areaSeries.Values.Count > 0)
                            {
                                areaSeries.DataLabels.Subset.AddIndex(areaSeries.Values.FindMaxValue());
                                areaSeries.DataLabels.Mode = DataLabelsMode.Subset;
                                areaSeries.DataLabels.Text.TextType = TextType.Label;

                                areaSeries.DataLabels.ArrowLength = 0;
                                areaSeries.DataLabels.ArrowLine.Width = 0;
                                areaSeries.DataLabels.Text.Backplane.Style = BackplaneStyle.FadedOut;
                                areaSeries.DataLabels.Text.Font = new Font("Arial", 7);
                            }
                        }

                        BarSeries barSeries = m_Chart.Series[i] as BarSeries;
                        if (barSeries != null)
                        {

                            if (barSeries.Values.Count > 0)
                            {
                                barSeries.DataLabels.Subset.AddIndex(barSeries.Values.FindMaxValue());
                                barSeries.DataLabels.Mode = DataLabelsMode.Subset;
                                barSeries.DataLabels.Text.TextType = TextType.Label;
                                barSeries.DataLabels.ArrowLength = 0;
                                barSeries.DataLabels.ArrowLine.Width = 0;
                                barSeries.DataLabels.Text.Backplane.Style = BackplaneStyle.FadedOut;
                                barSeries.DataLabels.Text.Font = new Font("Arial", 7);
                            }
                        }
                    }
                }

                // Toggles every index of each series: indices already in the subset are removed
                // and all others are added. With 5 values and the peak at 3 already labelled by
                // bMaxUsage, points 0, 1, 2 and 4 get labels and 3 loses its label.
                if (objDataObject.ToolsSettings.bDataLabel)
                {
                    for (int i = 0; i < m_Chart.Series.Count; i++)
                    {
                        LineSeries LineSeries = m_Chart.Series[i] as LineSeries;
                        if (LineSeries != null)
                        {
                            for (int j = 0; j < LineSeries.Values.Count; j++)
                            {
                                if (LineSeries.DataLabels.Subset != null && LineSeries.DataLabels.Subset.Contains(j))
                                {
                                    LineSeries.DataLabels.Subset.RemoveIndex(j);
                                }
                                else
                                {
                                    LineSeries.DataLabels.Subset.AddIndex(j);
                                    LineSeries.DataLabels.Mode = DataLabelsMode.Subset;
                                    LineSeries.DataLabels.Text.TextType = TextType.Label;

                                    LineSeries.DataLabels.ArrowLength = 0;
                                    LineSeries.DataLabels.ArrowLine.Width = 0;
                                    LineSeries.DataLabels.Text.Backplane.Style = BackplaneStyle.FadedOut;

                                    LineSeries.DataLabels.Text.Font = new Font("Arial", 7);
                                }
                            }
                        }

                        AreaSeries AreaSeries = m_Chart.Series[i] as AreaSeries;
                        if (AreaSeries != null)
                        {
                            for (int j = 0; j < AreaSeries.Values.Count; j++)
                            {
                                if (AreaSeries.DataLabels.Subset != null && AreaSeries.DataLabels.Subset.Contains(j))
                                {
                                    AreaSeries.DataLabels.Subset.RemoveIndex(j);
                                }
                                else
                                {
                                    AreaSeries.DataLabels.Subset.AddIndex(j);
                                    AreaSeries.DataLabels.Mode = DataLabelsMode.Subset;
                                    AreaSeries.DataLabels.Text.TextType = TextType.Label;
                                    AreaSeries.DataLabels.ArrowLength = 0;
                                    AreaSeries.DataLabels.ArrowLine.Width = 0;
                                    AreaSeries.DataLabels.Text.Backplane.Style = BackplaneStyle.FadedOut;
                                    AreaSeries.DataLabels.Text.Font = new Font("Arial", 7);
                                }
                            }
                        }

                        PointSeries PointSeries = m_Chart.Series[i] as PointSeries;
                        if (PointSeries != null)
                        {
                            for (int j = 0; j < PointSeries.Values.Count; j++)
                            {
                                if (PointSeries.DataLabels.Subset != null && PointSeries.DataLabels.Subset.Contains(j))
                                {
                                    PointSeries.DataLabels.Subset.RemoveIndex(j);
                                }
                                else
                                {
                                    PointSeries.DataLabels.Subset.AddIndex(j);
                                    PointSeries.DataLabels.Mode = DataLabelsMode.Subset;
                                    PointSeries.DataLabels.Text.TextType = TextType.Label;
                                    PointSeries.DataLabels.ArrowLength = 0;
                                    PointSeries.DataLabels.ArrowLine.Width = 0;
                                    PointSeries.DataLabels.Text.Backplane.Style = BackplaneStyle.FadedOut;
                                    PointSeries.DataLabels.Text.Font = new Font("Arial", 7);
                                }
                            }
                        }

                        BarSeries BarSeries = m_Chart.Series[i] as BarSeries;
                        if (BarSeries != null)
                        {
                            for (int j = 0; j < BarSeries.Values.Count; j++)
                            {
                                if (BarSeries.DataLabels.Subset != null && BarSeries.DataLabels.Subset.Contains(j))
                                {
                                    BarSeries.DataLabels.Subset.RemoveIndex(j);
                                }
                                else
                                {
                                    BarSeries.DataLabels.Subset.AddIndex(j);
                                    BarSeries.DataLabels.Mode = DataLabelsMode.Subset;
                                    BarSeries.DataLabels.Text.TextType = TextType.Label;
                                    BarSeries.DataLabels.ArrowLength = 0;
                                    BarSeries.DataLabels.ArrowLine.Width = 0;
                                    BarSeries.DataLabels.Text.Backplane.Style = BackplaneStyle.FadedOut;
                                    BarSeries.DataLabels.Text.Font = new Font("Arial", 7);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TrackAutoChart("ApplySeeting", ex.Message.ToString() + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace, "0");

            }
            // Reached even after an exception, so the caller always gets the chart back, with
            // whatever settings were applied before the failure.
            return m_Chart;
        }

    }


    /// <summary>
    /// Holds the options ApplySeeting reads. bMaxUsage labels each series' peak, bDataLabel toggles
    /// labels on every point, and objToolsAxisSetting supplies the axis values.
    /// </summary>
    public class ToolsSeeting
    {
        [DataMember]
        public Boolean bDataLabel;
        [DataMember]
        public Boolean bMaxUsage;

        [DataMember]
        public ToolsAxisSetting objToolsAxisSetting;
    }

    /// <summary>
    /// All four values are kept as strings. ApplySeeting uses one only when it parses as a number;
    /// otherwise that axis option is left as it is.
    /// </summary>
    public class ToolsAxisSetting
    {
        [DataMember]
        public String xOrientation;
        [DataMember]
        public String yOrientation;
        [DataMember]
        public String xTimeSpan;
        [DataMember]
        public String yNumSpan;
    }
}
