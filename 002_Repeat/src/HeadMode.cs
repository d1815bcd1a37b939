// atPlayer first: the head starts on the player.
public enum HeadMode { atPlayer, free, atRest }
