/*
 * Wraps a list of CRITERIONS under the name infoList; the list is null until assigned.
 */
using System.Collections.Generic;

namespace Customize.QuavaVan;

public class APIAllCriterions
{
    private List<CRITERIONS> _infoList;

    public List<CRITERIONS> infoList
    {
        get
        {
            return _infoList;
        }
        set
        {
            _infoList = value;
        }
    }
}
