/// <summary>
/// Declares six parameterless void operations for implementers to supply; the interface itself sets
/// no call order.
/// </summary>
public interface IVehicleUserControl {
	void BackToOriginal ();

	void FindWheels ();

	void DeactivateWheels ();

	void SetVehicleCustomization ();

	void SaveVehicle ();

	void LoadVehicle ();
}
