namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// The set point of an EXV process variable, read like the process variable itself.
	/// </summary>
	public class EXVProcessVariableSetpoint : EXVProcessVariable
	{
	}
}
