// Small working replacement for the geo-model SOAP web service (Geo3DModelService) that the add-in
// calls; it is not the real server. It answers listModels and sampleColumn (SOAP 1.1,
// document/literal) at the service's endpoint path from the models in models.xml beside it, and
// reports errors as SOAP faults. Start: GeoModelService.exe [port], port 8080 by default.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Linq;

namespace GeoModelService
{
  public class Program
  {
    private const string endpointPath = "/geo3dmodelwebservices-1/Geo3DModelService";
    private static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
    private static readonly XNamespace types = "http://ws.geo3dmodel.dino.dralemex.evrozo.nl/types";
    private static XElement models;

    public static void Main(string[] args)
    {
      int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
      models = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models.xml"));
      // Any host name, so that requests sent through a proxy setting that points here arrive too.
      HttpListener listener = new HttpListener();
      listener.Prefixes.Add("http://+:" + port + "/");
      listener.Start();
      Console.WriteLine("Listening on port " + port);
      while (true)
      {
        handle(listener.GetContext());
      }
    }

    private static void handle(HttpListenerContext context)
    {
      HttpListenerResponse response = context.Response;
      // The query (such as ?wsdl) is ignored; any other path is not found.
      if (context.Request.Url.AbsolutePath.TrimEnd('/') != endpointPath)
      {
        response.StatusCode = 404;
        response.Close();
        return;
      }
      XElement answer;
      try
      {
        XElement request = XDocument.Load(context.Request.InputStream).Root.Element(soap + "Body").Elements().First();
        answer = request.Name.LocalName == "listModels" ? listModels(request) : sampleColumn(request);
      }
      catch (Exception ex)
      {
        response.StatusCode = 500;
        answer = new XElement(soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
      }
      XDocument envelope = new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
        new XElement(soap + "Body", answer)));
      response.ContentType = "text/xml; charset=utf-8";
      using (StreamWriter writer = new StreamWriter(response.OutputStream))
      {
        envelope.Save(writer);
      }
      response.Close();
    }

    /// <summary>
    /// One geo3DModel per model and resolution: all, or with both coordinates given, those whose
    /// area holds the point.
    /// </summary>
    private static XElement listModels(XElement request)
    {
      string x = value(request, "xCoordinate");
      string y = value(request, "yCoordinate");
      XElement list = new XElement(types + "geo3DModels");
      foreach (XElement model in models.Elements("model"))
      {
        if (x != null && y != null && !holds(model, XmlConvert.ToDouble(x), XmlConvert.ToDouble(y)))
          continue;
        foreach (double resolution in numbers(model, "resolutions"))
        {
          list.Add(new XElement(types + "geo3DModel", new XElement(types + "type", (string)model.Attribute("type")),
            new XElement(types + "resolution", resolution)));
        }
      }
      return new XElement(types + "listModelsResponse", list);
    }

    /// <summary>
    /// The layers at the centre of the grid cell of the given resolution that holds the point,
    /// their tops and bottoms interpolated between the area's corners; kh gives kD = kh * thickness
    /// and kv gives c = thickness / kv.
    /// </summary>
    private static XElement sampleColumn(XElement request)
    {
      string type = value(request, "model");
      double x = XmlConvert.ToDouble(value(request, "xCoordinate"));
      double y = XmlConvert.ToDouble(value(request, "yCoordinate"));
      int resolution = XmlConvert.ToInt32(value(request, "resolution"));
      XElement model = models.Elements("model").FirstOrDefault(m => (string)m.Attribute("type") == type);
      if (model == null)
        throw new Exception("Er is geen model gevonden met code '" + type + "'");
      if (!numbers(model, "resolutions").Contains(resolution))
        throw new Exception("'Voor model '" + type + "' is resolutie " + resolution + " niet beschikbaar'");
      if (!holds(model, x, y))
        throw new Exception(string.Format(CultureInfo.InvariantCulture, "'Er zijn voor model '{0}' met resolutie {1} geen gegevens op {2}, {3}'", type, resolution, x, y));

      double minX = (double)model.Attribute("minX"), minY = (double)model.Attribute("minY");
      double centreX = minX + (Math.Floor((x - minX) / resolution) + 0.5) * resolution;
      double centreY = minY + (Math.Floor((y - minY) / resolution) + 0.5) * resolution;
      double u = (centreX - minX) / ((double)model.Attribute("maxX") - minX);
      double v = (centreY - minY) / ((double)model.Attribute("maxY") - minY);
      XElement layers = new XElement(types + "geoLayers");
      foreach (XElement layer in model.Elements("layer"))
      {
        double top = interpolate(numbers(layer, "top"), u, v);
        double bottom = interpolate(numbers(layer, "bottom"), u, v);
        XElement geoLayer = new XElement(types + "geoLayer", new XElement(types + "top", Math.Round(top, 2)),
          new XElement(types + "bottom", Math.Round(bottom, 2)), new XElement(types + "name", (string)layer.Attribute("name")),
          new XElement(types + "code", (string)layer.Attribute("code")));
        if (layer.Attribute("kh") != null)
          geoLayer.Add(parameter("kD", (double)layer.Attribute("kh") * (top - bottom), "m2/d"));
        else if (layer.Attribute("kv") != null)
          geoLayer.Add(parameter("c", (top - bottom) / (double)layer.Attribute("kv"), "d"));
        layers.Add(geoLayer);
      }
      return new XElement(types + "sampleColumnResponse", new XElement(types + "geoColumn",
        new XElement(types + "xCoordinate", centreX), new XElement(types + "yCoordinate", centreY),
        new XElement(types + "coordinateSystem", (string)models.Attribute("coordinateSystem")), layers));
    }

    private static XElement parameter(string name, double value, string unit)
    {
      return new XElement(types + "parameters", new XElement(types + "parameter", new XElement(types + "name", name),
        new XElement(types + "value", Math.Round(value, 2)), new XElement(types + "unit", unit)));
    }

    /// <summary>
    /// Bilinear between the corner values (minX minY, maxX minY, minX maxY, maxX maxY), at the
    /// fractions u and v of the area's width and height.
    /// </summary>
    private static double interpolate(double[] corners, double u, double v)
    {
      return (corners[0] * (1 - u) + corners[1] * u) * (1 - v) + (corners[2] * (1 - u) + corners[3] * u) * v;
    }

    private static bool holds(XElement model, double x, double y)
    {
      return x >= (double)model.Attribute("minX") && x < (double)model.Attribute("maxX")
        && y >= (double)model.Attribute("minY") && y < (double)model.Attribute("maxY");
    }

    private static double[] numbers(XElement element, string name)
    {
      return ((string)element.Attribute(name)).Split(' ').Select(XmlConvert.ToDouble).ToArray();
    }

    private static string value(XElement request, string name)
    {
      return request.Elements().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();
    }
  }
}
