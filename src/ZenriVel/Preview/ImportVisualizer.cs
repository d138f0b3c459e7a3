namespace ZenriVel.Preview;

// Reads a Visualizer (.lee) file into a preview. LoadVisFile returns an error text, empty when the
// load worked; Warnings lists what could not be converted.
public class ImportVisualizer
{
    public string Warnings { get; private set; } = string.Empty;

    public string LoadVisFile(string fileName, PreviewClass preview) =>
        throw new NotImplementedException("ImportVisualizer.LoadVisFile: convert the fixtures and channels of a Visualizer .lee file into props and groups of the preview");
}
