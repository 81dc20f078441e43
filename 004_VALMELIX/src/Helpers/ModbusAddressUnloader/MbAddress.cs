/*
 * Names register zones with explicit start offsets. Reordering members is harmless, but changing a
 * number moves that zone. For example, Connect starts at 0 and SyncZone at 10.
 */
namespace VALMELIX.Helpers.ModbusAddressUnloader
{
    public enum MbAddress
    {
        Connect = 0,
	SyncZone = 10,
	IdZone = 24,
	Calibrate = 54,
	Test = 68,
	CalculateTWCB = 74,
	Telecommand = 84,
	RuntimeStatistics = 96,
	DiscreteIn = 1160,
	DiscreteOut = 1164,
	Status = 1168,
	HMI = 1186,
	RDI = 1190,
	NDI = 1208,
	LED = 1240,
	VL = 1246,
	VE = 1252,
	VI = 1258,
	V = 1276,
	TIS27_27S = 1345,
	TIS50_51 = 1449,
	AnalogIn = 3160,
	AnalogEq = 3632,
	Kf = 4482,
	EnergyZone = 4834,
	Twcb = 5130,
	AnalogCalc = 5376,
    }
}
