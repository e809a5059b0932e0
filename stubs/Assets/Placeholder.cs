namespace Assets {}
