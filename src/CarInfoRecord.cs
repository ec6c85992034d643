/*
 * Plain record of six string fields and one ReportSettings reference, each exposed through a
 * matching Get/Set pair that stores and returns the value without checks; every field stays null
 * until its setter runs.
 */
using Weighing;
using Weighing.Entity;

public sealed class CarInfoRecord : CarInfo
{
	private string plateNumber;
	private string brand;
	private string model;
	private string color;
	private string owner;
	private string remark;
	private ReportSettings record;
	public CarInfoRecord()
	{
	}
	public string GetPlateNumber()
	{
		return this.plateNumber;
	}
	public void SetPlateNumber(string value)
	{
		this.plateNumber = value;
	}
	public string GetBrand()
	{
		return this.brand;
	}
	public void SetBrand(string value)
	{
		this.brand = value;
	}
	public string GetModel()
	{
		return this.model;
	}
	public void SetModel(string value)
	{
		this.model = value;
	}
	public string GetColor()
	{
		return this.color;
	}
	public void SetColor(string value)
	{
		this.color = value;
	}
	public string GetOwner()
	{
		return this.owner;
	}
	public void SetOwner(string value)
	{
		this.owner = value;
	}
	public string GetRemark()
	{
		return this.remark;
	}
	public void SetRemark(string value)
	{
		this.remark = value;
	}
	public ReportSettings GetRecord()
	{
		return this.record;
	}
	public void SetRecord(ReportSettings value)
	{
		this.record = value;
	}
}
