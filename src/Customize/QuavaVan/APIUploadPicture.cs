/*
 * Holds one url string, null until assigned.
 */
namespace Customize.QuavaVan;

public class APIUploadPicture
{
    private string _url;

    public string url
    {
        get
        {
            return _url;
        }
        set
        {
            _url = value;
        }
    }
}
