using System.IO;
using System.Linq;
using CarParkingGame.Cars;
using CarParkingGame.Game;
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.Scenes;
using CarParkingGame.Interface;
using TMPro;
using UnityEngine;
using Vehicles;

namespace CarParkingGame.Example
{
    public static partial class Scenes
    {
        /// <summary>The Garage scene: its manager, tagged Garage, with the holder the picked car stands on.</summary>
        private static void BuildGarage()
        {
            // The tag is set in the initializer, so the object is already tagged when the manager
            // is added.
            var garage = new GameObject("Garage") { tag = Constants.Tags.Garage };
            var manager = Builder.Add<GarageSceneManager>(garage);
            // Wire inside Add has already made a child for this field; this points it at the
            // manager's own object instead.
            Builder.Set(manager, "_garageParent", garage);
        }

        /// <summary>The prefab CarPrefabs/Car_ID for every car of the game's data.</summary>
        private static void RegisterCars()
        {
            // Car ids come from the game's car data. A car with no setup there gets no prefab.
            var cars = JsonUtility.FromJson<CfgCars>(File.ReadAllText(Path.Combine(Resources.Root, "CfgCars.json")));
            foreach (var setup in cars.Setups)
            {
                // Each lambda captures the id of its own iteration.
                var id = setup.Id;
                // The car is built only when the prefab is loaded, by calling BuildCar again.
                Engine.RegisterPrefab("CarPrefabs/Car_" + id, () => BuildCar(id));
            }
        }

        /// <summary>
        /// A car: the vehicle controller fed by the car's input, its body, windows, four rims, lights and plate, the
        /// camera target, and the six markers that the parking place checks.
        /// </summary>
        private static GameObject BuildCar(int id)
        {
            var car = new GameObject("Car_" + id) { tag = "Player" };
            var components = new CarComponents
            {
                Car = car,
                CarTrans = car.transform,
                Rigidbody = car.AddComponent<Rigidbody>(),
                Controller = car.AddComponent<VehicleController>(),
                Input = car.AddComponent<CarInput>()
            };
            // The 3D parts have plain transforms; only the plate keeps a RectTransform for its
            // TextMeshProUGUI.
            var parts = new CarParts
            {
                CameraTarget = Builder.Node("CameraTarget", car.transform, false).transform,
                Body = Builder.Node("Body", car.transform, false).AddComponent<MeshRenderer>(),
                Windows = Builder.Node("Windows", car.transform, false).AddComponent<MeshRenderer>(),
                Rims = new[] { "RimFL", "RimFR", "RimRL", "RimRR" }.Select(n => (Renderer)Builder.Node(n, car.transform, false).AddComponent<MeshRenderer>()).ToArray(),
                BrakeLights = Builder.Node("BrakeLights", car.transform, false),
                ReverseLights = Builder.Node("ReverseLights", car.transform, false),
                LicensePlate = Builder.Node("LicensePlate", car.transform).AddComponent<TextMeshProUGUI>()
            };
            // Each marker gets a trigger collider, which the host's trigger command passes by
            // object name.
            foreach (var marker in new[] { "pWFL", "pWFR", "pWRL", "pWRR", "pF", "pR" })
                Builder.Node(marker, car.transform, false).AddComponent<BoxCollider>().isTrigger = true;
            var carSetup = car.AddComponent<CarSetup>();
            // CarSetup is added without Builder, so its fields hold only what is set here.
            Builder.Set(carSetup, "_carId", id);
            Builder.Set(carSetup, "_carComponents", components);
            Builder.Set(carSetup, "_carParts", parts);
            return car;
        }
    }
}
