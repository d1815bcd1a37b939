// plane first: SlideMaster treats every other type as "on the slide" without the radius check.
public enum SlideType { plane, tube, uRamp }
