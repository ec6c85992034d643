/*
 * Carries one picture-file string, exposed under the property name pic_file_apk.
 */
namespace Customize.浙建.Models
{
    public class UploadFileRequest
    {

        private string pic_file;

        public string pic_file_apk { get => pic_file; set => pic_file = value; }
    }
}
