/*
 * Holds the licence query and login through the Dog API, and the update check. Get_Info and
 * AddlogInToFearure report through msg and the text_DebugInfo field. CheckUpdater first calls
 * HttpDownload to fetch the update description into the program folder. It then reads the latest
 * version and the force flag from that file and, when the local file version is lower, offers to
 * start the updater program and exit. A failed download shows up only as an absent file, and every
 * other error in the check is swallowed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using SuperDog;

using Image = System.Drawing.Image;
using Xml = System.Xml.Linq;

namespace RalreLor
{
    public partial class MainForm : Form
    {
        //Inquiry information
        private void Get_Info(int feature,ref string msg)
        {
            // The feature for which we want information.
            var featureId = feature;
            var info = "";

            // Send our request to the Sentinel License Manager.
            var status = Dog.GetInfo(scope, "<dogformat><feature><attribute name=\"id\"/>" +
                                                    "<element name=\"license\"/></feature></dogformat>", "", ref info);


            // info holds the XML asked for by the format string above, one feature element per
            // feature with an id attribute and a license element. msg is set only when the
            // matching feature's license_type is not perpetual, so it keeps its incoming value
            // when that feature is perpetual or absent. If several features share the id, the last
            // non-perpetual one sets msg.
            var xDoc = Xml.XElement.Parse(info);
            // Parse all features.
            foreach (var featureInfo in xDoc.Descendants("feature"))
            {
                // Read the attribute "id" of the feature tag.
                var id = featureInfo.Attribute("id");
                if (id.Value != featureId.ToString())
                {
                    continue;
                }

                if (featureInfo.Element("license").Element("license_type").Value != "perpetual")
                {
                    msg = "您获取的许可类型不是永久类型" + featureInfo.Element("license").Element("license_type").Value + "\n" + info;
                }
                else
                {

                }
            }
            return;
        }

        //设备登录
        private void AddlogInToFearure(int featureInt)
        {
            // Logs in to the given feature number and appends 登录成功 or 登录失败 to text_DebugInfo. Only
            // StatusOk counts as success, and any other status is reported as failure without its
            // code.
            DogStatus status;
            // A Sentinel HASP object with the feature
            var sentinelDog = new Dog(new DogFeature(featureInt));
            // Try to log in to the default Sentinel HASP or Sentinel LDK
            // Envelope of this species using the feature with this Id.
            status = sentinelDog.Login("");

            if (status == DogStatus.StatusOk)
            {
                text_DebugInfo += "\n 登录成功";
            }
            else
            {
                text_DebugInfo += "\n 登录失败";
            }
        }


        //下载文件
        public static bool HttpDownload(string url, string path, string filename)
        {
            // The body is written first under a temp folder beside path's directory and is moved
            // into place only after the whole stream is read. Example: path C:\app\ and filename
            // X.xml give C:\app as the directory and an empty GetFileName for the trailing
            // backslash, so the temp file is C:\app\temp\X.xml.temp and the final file is
            // C:\app\X.xml.
            string tempPath = Path.GetDirectoryName(path) + @"\temp"; //temp临时文件目录  
            Directory.CreateDirectory(tempPath);
            //创建下载目录 
            string tempFile = tempPath + @"\" + Path.GetFileName(path) + filename + ".temp";
            //临时文件，此文件下载文件结束后会清除
            //if file is exist, Delete it. 
            if (System.IO.File.Exists(tempFile))
            {
                System.IO.File.Delete(tempFile);
            }
            try
            {
                // FileMode.Append only adds to the end, which is why an earlier temp file is
                // deleted first; without that, an old partial download would precede the new body.
                FileStream fs = new FileStream(tempFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse webRes = (HttpWebResponse)webReq.GetResponse();
                Stream stream = webRes.GetResponseStream();
                byte[] bArr = new byte[1024];
                int size = stream.Read(bArr, 0, (int)bArr.Length);
                while (size > 0)
                {
                    fs.Write(bArr, 0, size);
                    size = stream.Read(bArr, 0, (int)bArr.Length);
                }
                fs.Close();
                stream.Close();
                // Any existing target is removed first because File.Move does not overwrite;
                // File.Delete does nothing when the file is absent.
                System.IO.File.Delete(path + filename);
                System.IO.File.Move(tempFile, path + filename);
                //file is successful downloaded.
                return true;
            }
            catch (Exception ex)
            {
                //API exception, it's Maybe DownloadFileURL is not existed
                //or It's too long for download file;
                return false;
            }
        }



        //检查更新
        private static void CheckUpdater()
        {
            // Any exception from the download, the XML or the version parsing reaches the outer
            // catch, which returns without a message.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            //获取当前系统版本
            string sCurVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
            //获取更新路径
            string sWorkPath = Application.StartupPath;

            string sLastestVersion = string.Empty;
            string sIsForceUpdate = string.Empty;
            string sDescription = string.Empty;

            try
            {
                //获取最新版本规则
                HttpDownload("http://updates.example/RALLARENAutoUpateInfo.xml",
                       sWorkPath + @"\", "RALLARENAutoUpateInfo.xml");
                // HttpDownload's result is not consulted. The check goes on only if the
                // description file exists in the working directory, whether it was written now or
                // left by an earlier run.
                if (System.IO.File.Exists("RALLARENAutoUpateInfo.xml"))
                {
                    var sRoot = "AutoUpdateConfig";
                    System.Xml.XmlDocument _AutoUpdateXml = new System.Xml.XmlDocument();
                    // With no resolver, XmlDocument does not fetch external DTDs or entities that
                    // the file refers to.
                    _AutoUpdateXml.XmlResolver = null;
                    _AutoUpdateXml.Load("RALLARENAutoUpateInfo.xml");

                    System.Xml.XmlNodeList _AutoUpdateXN = _AutoUpdateXml.GetElementsByTagName(sRoot);

                    // The root must be AutoUpdateConfig with LastestVersion, ForceUpdate and
                    // Description children. A missing child gives a null node, and the resulting
                    // exception ends the check.
                    if (_AutoUpdateXN.Count > 0)
                    {
                        var node = "/AutoUpdateConfig";
                        System.Xml.XmlNode xn1 = _AutoUpdateXml.SelectSingleNode(node);
                        foreach (System.Xml.XmlNode xnf in xn1)
                        {
                            sLastestVersion = xn1.SelectSingleNode("LastestVersion").InnerText;
                            sIsForceUpdate = xn1.SelectSingleNode("ForceUpdate").InnerText;
                            sDescription = xn1.SelectSingleNode("Description").InnerText;
                        }
                        int localVersion = int.Parse(sCurVersion.Replace(".", ""));
                        int lastestVersion = int.Parse(sLastestVersion.Replace(".", ""));
                        if (localVersion > 0)
                        {
                            if (localVersion < lastestVersion)
                            {
                                // With ForceUpdate 0 the user may decline and keep running. With
                                // 1, declining exits the program, and any other value shows
                                // nothing.
                                if (sIsForceUpdate == "0")
                                {
                                    if (MessageBox.Show("发现新版本：" + sLastestVersion + System.Environment.NewLine + sDescription + System.Environment.NewLine + "是否确认更新？", "升级新版", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        try
                                        {
                                            // Exit is reached only if Start succeeds, so a failed
                                            // start leaves the program running after the error
                                            // message.
                                            Process.Start("RALLAREN update.exe");
                                            Application.Exit();
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show("启动更新失败：" + ex.Message);
                                        }
                                    }
                                }
                                else if (sIsForceUpdate == "1")
                                {
                                    if (MessageBox.Show("发现新版本：" + sLastestVersion + System.Environment.NewLine + sDescription + System.Environment.NewLine + "是否确认更新？", "强制更新", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        try
                                        {
                                            Process.Start("RALLAREN update.exe");
                                            Application.Exit();
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show("启动更新失败：" + ex.Message);
                                        }
                                    }
                                    else
                                    {
                                        Application.Exit();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {

                    }

                }
            }
            catch (Exception ex)
            {
                return;
            }



        }



    }
}
