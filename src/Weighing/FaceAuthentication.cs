/*
 * Camera screen that captures a face photo and registers its feature. InitForm wires the home and
 * back buttons and attaches the camera to the video player, and every way out of the form closes
 * the camera through CameraHelper. When face recognition is enabled in the options, pressing
 * capture saves the current frame under a new GUID file name, reads it back and passes it to
 * ArcFaceManage. The form moves on to Comm_Choice only after the feature is added.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Controls;
using SydaDor.Plugin;
using ArcSoftFace.Entity;
using ArcSoftFace.Utils;

namespace Weighing
{
    public partial class FaceAuthentication : BaseForm
    {
        public FaceAuthentication()
        {
            InitializeComponent();
        }

        protected override void InitForm()
        {
            base.InitForm();
            viewer.SetCaption("称重系统");
            prevHome.HomeClick += PrevHome_HomeClick;
            prevHome.PrevClick += PrevHome_PrevClick;
            // Each exit handler below calls Close itself, so a new exit path needs its own Close
            // call.
            CameraHelper.GetInstance().InitVideoPlayer(videoPlayer);
        }

        #region 首页、上一页事件

        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            CameraHelper.GetInstance().Close();
            App.OpenForm(this, CommonHelper.GetHomeForm());
        }

        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            CameraHelper.GetInstance().Close();
            App.OpenForm(this, CommonHelper.GetHomeForm());
        }

        #endregion

        #region 按键事件

        private void btnCapture_Click(object sender, EventArgs e)
        {
            if (opt.FaceR_Enble)
            {
                var path = opt.PicturePath + @"\" + "拍照候选";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // The GUID is stored in ClientData.FaceFile before capture, so it stays set even
                // if capture or feature extraction fails. The file lands at
                // PicturePath\拍照候选/<guid>.jpg.
                ClientData.FaceFile = Guid.NewGuid().ToString();
                var closeImgPath = path + "/" + ClientData.FaceFile + ".jpg";
                // If the frame can't be saved or read back, the user gets no message.
                if (CameraHelper.GetInstance().GetCurrentFrame(closeImgPath))
                {
                    var image = ImageUtil.readFromFile(closeImgPath);
                    if (image != null)
                    {
                        if (ArcFaceManage.Instance.AddFeature(image))
                        {
                            App.SuccessTip("特征添加成功");
                            CameraHelper.GetInstance().Close();
                            App.OpenForm(this, new Comm_Choice(),false);
                        }
                        else
                        {
                            App.ErrorTip("特征添加失败，请重试！");
                        }
                    }
                }
            }
            else
            {
                App.ErrorTip("人脸识别功能已禁止！");
            }
        }

        private void Face_FormClosing(object sender, FormClosingEventArgs e)
        {
            CameraHelper.GetInstance().Close();
        }

        #endregion

    }
}
