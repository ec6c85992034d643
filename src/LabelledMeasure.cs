/// <summary>
/// Holds a label, a description, a width and a height as plain read-write properties, with no
/// validation and no defaults beyond null and zero.
/// </summary>
public sealed class LabelledMeasure
{
	private string label;

	private string description;

	private float width;

	private float height;

	public string Label
	{
		get
		{
			return this.label;
		}
		set
		{
			this.label = value;
		}
	}

	public string Description
	{
		get
		{
			return this.description;
		}
		set
		{
			this.description = value;
		}
	}

	public float Width
	{
		get
		{
			return this.width;
		}
		set
		{
			this.width = value;
		}
	}

	public float Height
	{
		get
		{
			return this.height;
		}
		set
		{
			this.height = value;
		}
	}
}
