/// <summary>
/// Plain holder; every field starts null until its setter runs.
/// </summary>
public sealed class SourceInfo
{
    private string name = null;
    private string path = null;
    private string label = null;

    /// <summary>
    /// Tags start as null rather than an empty list, so readers must check for null before
    /// iterating.
    /// </summary>
    private System.Collections.Generic.List<string> tags = null;

    /**
     * 默认构建方法
     */
    public SourceInfo()
    {
    }

    /**
     * 设置 Name
     *
     * @param s 要设置的的字符串
     * return void
     */
    public void SetName(string s)
    {
        name = s;
    }


    /**
     * 获取 Name
     *
     * return String
     */
    public string GetName()
    {
        return name;
    }
    /**
     *
     * 修改器
     * 
     * 设置属性 Path
     * @param s 要设置的值
     * return void
     */
    public void SetPath(string s)
    {
        path = s;
    }

    /**
     * 访问器
     * 
     * 获取属性值 Path
     *
     * return String
     */
    public string GetPath()
    {
        return path;
    }

    /**
     * 设置属性 Label
     * @param s 要设置的值
     * return void
     */
    public void SetLabel(string s)
    {
        label = s;
    }

    /**
     * 获取属性 Label
     *
     * @return String
     */
    public string GetLabel()
    {
        return label;
    }

    /**
     * 设置 Tags
     *
     * @param ul 要设置的 list
     * @return void
     */
    public void SetTags(System.Collections.Generic.List<string> ul)
    {
        // The list is stored by reference, not copied, so later changes by the caller show through
        // GetTags; null is accepted.
        tags = ul;
    }


    /**
     * 获取 Tags
     *
     * @return List
     */
    public System.Collections.Generic.List<string> GetTags()
    {
        // Returns the stored list itself, or null when SetTags was never called or was given null.
        return tags;
    }
}
