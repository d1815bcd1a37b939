// SpaceLoop is the default: only AdditiveLoopState switches to Additive.
public enum LoopType { SpaceLoop, Additive }
