/*
 * Eighteen serializable player vehicle styles valued zero to seventeen; reordering changes stored
 * integer values.
 */
using System;

[Serializable]
public enum PlayerStyle
{
	Player,
	Player_CopCar,
	Player_Coupe,
	Player_IceCream_Truck,
	Player_Limo,
	Player_Pickup_Truck,
	Player_RV_Bus,
	Player_Saloon,
	Player_School_Bus,
	Player_Smart,
	Player_SUV1,
	Player_Texi,
	Player_Truck,
	Player_Truck2,
	Player_Truck_Red,
	Player_C_racer,
	Player_toonCar,
	Player_PoliceCar
}
