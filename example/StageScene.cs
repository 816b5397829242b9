/*
 * Builds stage scenes and level prefabs the way the project's scenes and resources would provide
 * them. BuildStage makes a root tagged ParkingLevel with a stage parent and a camera child, adds
 * the manager type for the stage id and fills its fields through Builder.Set. RegisterLevelProps
 * registers prefab factories for the parking place, its cylinder and the cone. It also registers
 * one for every variation of each static car listed in the StaticCars/Variations resource.
 */
using System;
using System.Linq;
using CarParkingGame.Game;
using CarParkingGame.Game.Stages;
using CarParkingGame.Game.Stages.Cameras;
using CarParkingGame.LevelEditor;
using UnityEngine;

namespace CarParkingGame.Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Indexed by stage id minus one, so ids 1 to 3 map to Stage1Manager through Stage3Manager;
        /// an id outside that range throws when the stage is built.
        /// </summary>
        private static readonly Type[] StageManagers = { typeof(Stage1Manager), typeof(Stage2Manager), typeof(Stage3Manager) };

        /// <summary>
        /// A stage scene: its manager, tagged ParkingLevel, with the stage parent the level is spawned under, the
        /// car camera, the nature and the tire marks.
        /// </summary>
        private static void BuildStage(int stageId)
        {
            var stage = new GameObject("Stage" + stageId) { tag = Constants.Tags.ParkingLevel };
            var parent = Builder.Node("StageParent", stage.transform, false);
            var camera = Builder.Node("CarCamera", stage.transform, false);
            camera.AddComponent<Camera>();
            // The added component is cast to the shared base type so the two fields below are set
            // the same way on every stage manager.
            var manager = (AbstractStageManager)Builder.Add(stage, StageManagers[stageId - 1]);
            Builder.Set(manager, "_stageParent", parent);
            // The CarCamera goes on the same node as the Camera component added above.
            Builder.Set(manager, "_carCamera", camera.AddComponent<CarCamera>());
        }

        /// <summary>The level props (parking place, its cylinder, cones) and the static cars of StaticCars/Variations.</summary>
        private static void RegisterLevelProps()
        {
            Engine.RegisterPrefab("LevelProps/ParkingPlace", () =>
            {
                var place = new GameObject("ParkingPlace");
                place.AddComponent<BoxCollider>().isTrigger = true;
                var parking = place.AddComponent<ParkingPlace>();
                // Four pole children are created in the order PoleFL, PoleFR, PoleRL, PoleRR, and
                // that order is kept in the poles array.
                Builder.Set(parking, "_poles", new[] { "PoleFL", "PoleFR", "PoleRL", "PoleRR" }.Select(n => Builder.Node(n, place.transform, false)).ToArray());
                Builder.Set(parking, "_groundMaterial", new Material { name = "ParkingGround" });
                return place;
            });
            Engine.RegisterPrefab("LevelProps/ParkingPlaceCylinder", () =>
            {
                var cylinder = new GameObject("ParkingPlaceCylinder");
                cylinder.AddComponent<BoxCollider>().isTrigger = true;
                Builder.Set(cylinder.AddComponent<ParkingPlaceCylinder>(), "_go", Builder.Node("Cylinder", cylinder.transform, false));
                return cylinder;
            });
            Engine.RegisterPrefab("LevelProps/Cone", () =>
            {
                var cone = new GameObject("Cone");
                cone.AddComponent<BoxCollider>();
                cone.AddComponent<ObstacleCone>();
                return cone;
            });
            foreach (var car in Resources.Load<StaticCarsVariations>("StaticCars/Variations").StaticCars)
            {
                // Variations are numbered from 1, so a car with 3 variations gets the prefabs
                // StaticCars/<Name>_v1 to _v3, and a count of 0 registers none.
                for (var v = 1; v <= car.Variations; v++)
                {
                    // Declared inside the loop body, so each factory keeps its own name instead of
                    // the last one.
                    var name = car.Name + "_v" + v;
                    Engine.RegisterPrefab("StaticCars/" + name, () =>
                    {
                        var staticCar = new GameObject(name) { tag = "StaticCar" };
                        staticCar.AddComponent<BoxCollider>();
                        Builder.Node("Body", staticCar.transform, false).AddComponent<MeshRenderer>();
                        return staticCar;
                    });
                }
            }
        }
    }
}
