/*
 * Plain data record of height, length, speed, weight and width limits, with axle, drive shaft,
 * tyre and vehicle type values, plus a criterionID string. Every property only reads or writes its
 * own private field, with no checks or conversion, so negative values, zeros and a null
 * criterionID are stored as given.
 */
namespace Customize.QuavaVan;

public class CRITERIONS
{
    /// <summary>
    /// Counts and codes are ints; the limit fields below are doubles.
    /// </summary>
    private int _axle;

    /// <summary>
    /// The only reference-typed field, so it is null until set, while the others start at zero.
    /// </summary>
    private string _criterionID;

    private int _driveShaft;

    /// <summary>
    /// An unset limit reads as 0.0, which cannot be told apart from a limit assigned as zero.
    /// </summary>
    private double _heightLimit;

    private double _lengthLimit;

    private double _speedLimit;

    private int _tyre;

    private int _vehicleType;

    /// <summary>
    /// Stored separately from _vehicleType; nothing here keeps the two consistent.
    /// </summary>
    private int _vehicleTypeCode;

    private double _weightLimit;

    private double _wideLimit;

    public int axle
    {
        get
        {
            return _axle;
        }
        set
        {
            _axle = value;
        }
    }

    public string criterionID
    {
        get
        {
            return _criterionID;
        }
        set
        {
            _criterionID = value;
        }
    }

    public int driveShaft
    {
        get
        {
            return _driveShaft;
        }
        set
        {
            _driveShaft = value;
        }
    }

    public double heightLimit
    {
        get
        {
            return _heightLimit;
        }
        set
        {
            _heightLimit = value;
        }
    }

    public double lengthLimit
    {
        get
        {
            return _lengthLimit;
        }
        set
        {
            _lengthLimit = value;
        }
    }

    public double speedLimit
    {
        get
        {
            return _speedLimit;
        }
        set
        {
            _speedLimit = value;
        }
    }

    public int tyre
    {
        get
        {
            return _tyre;
        }
        set
        {
            _tyre = value;
        }
    }

    public int vehicleType
    {
        get
        {
            return _vehicleType;
        }
        set
        {
            _vehicleType = value;
        }
    }

    public int vehicleTypeCode
    {
        get
        {
            return _vehicleTypeCode;
        }
        set
        {
            _vehicleTypeCode = value;
        }
    }

    public double weightLimit
    {
        get
        {
            return _weightLimit;
        }
        set
        {
            _weightLimit = value;
        }
    }

    public double wideLimit
    {
        get
        {
            return _wideLimit;
        }
        set
        {
            _wideLimit = value;
        }
    }
}
