global using PlayerProfile = CarParkingGame.Game.Configuration.PlayerProfile;
global using GameProgress = CarParkingGame.Game.GameProgress;
global using Configuration = CarParkingGame.Game.Configuration;
