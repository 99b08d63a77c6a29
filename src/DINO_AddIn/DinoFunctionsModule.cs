/*
 * Supplies functions for an Excel add-in that ask a remote geological model service for the stack
 * of layers at a point and return one property of one layer. Each public function calls
 * retrieveData, which builds a new service proxy and samples one column. The function then picks
 * the layer at layerIndex and returns its name, code, top, bottom or a named parameter. Any
 * exception is passed to errorProcessing, which turns its message into a short text for the cell.
 * The variants ending in 2 differ only in taking the service URL as their first argument.
 */
using AddinExpress.MSO;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;


namespace DINO_AddIn
{
	/// <summary>
	/// Summary description for DinoFunctionsModule.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("2279B981-2F97-4A9E-BBB2-D3EEE050E52B")]
	[ProgId("DINO WebService.DinoFunctionsModule")]
	public class DinoFunctionsModule : ADXExcelAddinModule
	{
		/// <summary>
		/// Called during COM registration; the base class does the work of making the add-in known
		/// to Excel.
		/// </summary>
		[ComRegisterFunction]
		public static void AddinRegister(Type t){
			ADXExcelAddinModule.ADXExcelAddinRegister(t);
		}
		/// <summary>
		/// Counterpart to AddinRegister, called when the assembly is unregistered from COM.
		/// </summary>
		[ComUnregisterFunction]
		public static void AddinUnregister(Type t){
			ADXExcelAddinModule.ADXExcelAddinUnregister(t);
		}
		
		private System.ComponentModel.IContainer components;

		public DinoFunctionsModule()
		{
			// This call is required by the Component Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		//
		// User code
		//

		public object DINO_Layer_Name(string model, int resolution, double x, double y, int layerIndex)
		{
			try
			{
				// A null URL leaves the proxy on its default endpoint.
				GeoColumn column = retrieveData(null, model, resolution, x, y);
				if (column != null)
				{
					// Only the upper bound is checked: with 3 layers, index 2 returns the last
					// layer and index 3 gives "NO DATA". A negative index, or a null geoLayers,
					// throws instead, and the catch below handles it.
					if (column.geoLayers.Length > layerIndex) 
					{
						GeoLayer layer = column.geoLayers[layerIndex];
						return layer.name;
					}
				}
				// Returned both when the service gives no column and when the index is past the
				// end.
				return "NO DATA";
			}
			catch (Exception ex)
			{
				// The error is returned as the function's value rather than rethrown, so the
				// caller receives a text message instead of an exception.
				return errorProcessing(ex.Message);
			}

		}

		public object DINO_Layer_Name2(string serviceURL, string model, int resolution, double x, double y, int layerIndex)
		{
			try
			{
				// serviceURL replaces the proxy's default endpoint for this call only, because
				// retrieveData builds a new proxy each time.
				GeoColumn column = retrieveData(serviceURL, model, resolution, x, y);
				if (column != null)
				{
					if (column.geoLayers.Length > layerIndex) 
					{
						GeoLayer layer = column.geoLayers[layerIndex];
						return layer.name;
					}
				}
				return "NO DATA";
			}
			catch (Exception ex)
			{
				return errorProcessing(ex.Message);
			}

		}

		public object DINO_Layer_Code(string model, int resolution, double x, double y, int layerIndex)
		{
			try
			{
				GeoColumn column = retrieveData(null, model, resolution, x, y);
				if (column != null)
				{
					if (column.geoLayers.Length > layerIndex) 
					{
						GeoLayer layer = column.geoLayers[layerIndex];
						return layer.code;
					}
				}
				return "NO DATA";
			}
			catch (Exception ex)
			{
				return errorProcessing(ex.Message);
			}

		}

		public object DINO_Layer_Code2(string serviceURL, string model, int resolution, double x, double y, int layerIndex)
		{
			try
			{
				GeoColumn column = retrieveData(serviceURL, model, resolution, x, y);
				if (column != null)
				{
					if (column.geoLayers.Length > layerIndex) 
					{
						GeoLayer layer = column.geoLayers[layerIndex];
						return layer.code;
					}
				}
				return "NO DATA";
			}
			catch (Exception ex)
			{
				return errorProcessing(ex.Message);
			}

		}

		public object DINO_Layer_Top(string model, int resolution, double x, double y, int layerIndex)
		{
			try
			{
				GeoColumn column = retrieveData(null, model, resolution, x, y);
				if (column != null)
				{
					if (column.geoLayers.Length > layerIndex) 
					{
						GeoLayer layer = column.geoLayers[layerIndex];
						// The value is boxed into object, so a number goes back to the caller
						// rather than text.
						return layer.top;
					}
				}
				return "NO DATA";
			}
			catch (Exception ex)
			{
				return errorProcessing(ex.Message);
			}

		}

		public object DINO_Layer_Top2(string serviceURL, string model, int resolution, double x, double y, int layerIndex)
		{
			try
			{
				GeoColumn column = retrieveData(serviceURL, model, resolution, x, y);
				if (column != null)
				{
					if (column.geoLayers.Length > layerIndex) 
					{
						GeoLayer layer = column.geoLayers[layerIndex];
						return layer.top;
					}
				}
				return "NO DATA";
			}
			catch (Exception ex)
			{
				return errorProcessing(ex.Message);
			}

		}

		public object DINO_Layer_Bottom(string model, int resolution, double x, double y, int layerIndex)
		{
			try
			{
				GeoColumn column = retrieveData(null, model, resolution, x, y);
				if (column != null)
				{
					if (column.geoLayers.Length > layerIndex) 
					{
						GeoLayer layer = column.geoLayers[layerIndex];
						return layer.bottom;
					}
				}
				return "NO DATA";
			}
			catch (Exception ex)
			{
				return errorProcessing(ex.Message);
			}

		}

		public object DINO_Layer_Bottom2(string serviceURL, string model, int resolution, double x, double y, int layerIndex)
		{
			try
			{
				GeoColumn column = retrieveData(serviceURL, model, resolution, x, y);
				if (column != null)
				{
					if (column.geoLayers.Length > layerIndex) 
					{
						GeoLayer layer = column.geoLayers[layerIndex];
						return layer.bottom;
					}
				}
				return "NO DATA";
			}
			catch (Exception ex)
			{
				return errorProcessing(ex.Message);
			}

		}

		public object DINO_Layer_Parameter(string model, int resolution, double x, double y, int layerIndex, string parameterName)
		{
			try
			{
				GeoColumn column = retrieveData(null, model, resolution, x, y);
				if (column != null) {
					if (column.geoLayers.Length > layerIndex) 
					{
						GeoLayer layer = column.geoLayers[layerIndex];
						// A layer may have no parameter list, and that is treated the same as a
						// name that is not found.
						if (layer.parameters != null)
						{
							foreach (GeoParameter p in layer.parameters)
							{
								// The == comparison is exact and case-sensitive, and the first
								// matching parameter wins if names repeat.
								if (p.name == parameterName) return p.value;
							}
						}
						// An empty string means the layer exists but has no such parameter, which
						// keeps it apart from "NO DATA".
						return "";
					}
				}
				return "NO DATA";
			}
			catch (Exception ex)
			{
				return errorProcessing(ex.Message);
			}

		}

		public object DINO_Layer_Parameter2(string serviceURL, string model, int resolution, double x, double y, int layerIndex, string parameterName)
		{
			try
			{
				GeoColumn column = retrieveData(serviceURL, model, resolution, x, y);
				if (column != null) 
				{
					if (column.geoLayers.Length > layerIndex) 
					{
						GeoLayer layer = column.geoLayers[layerIndex];
						if (layer.parameters != null)
						{
							foreach (GeoParameter p in layer.parameters)
							{
								if (p.name == parameterName) return p.value;
							}
						}
						return "";
					}
				}
				return "NO DATA";
			}
			catch (Exception ex)
			{
				return errorProcessing(ex.Message);
			}

		}

		private GeoColumn retrieveData(string serviceURL, string model, int resolution, double x, double y)
		{
			// A fresh proxy on every call means nothing is cached, so each function call makes its
			// own request.
			Geo3DModelService service = new Geo3DModelService();
			if (serviceURL != null)
			{
				service.Url = serviceURL;
			}

			// The service takes its arguments in a different order from this method, with the
			// coordinates before the resolution.
			return service.sampleColumn(model, x, y, resolution);
		}

		private string errorProcessing(string errorMessage)
		{
			// The prefixes are tested in order and the first match wins. OrdinalIgnoreCase lets
			// them match whatever the case, so "The request failed with HTTP status 503: Service
			// Unavailable" maps to the text below.
			if (errorMessage.StartsWith("The request failed with HTTP status 503", StringComparison.OrdinalIgnoreCase))
			{
				return "URL temporary unavailable";
			}
			else
			if (errorMessage.StartsWith("The request failed with http status 404", StringComparison.OrdinalIgnoreCase)
				|| errorMessage.StartsWith("Invalid URI", StringComparison.OrdinalIgnoreCase)
				|| errorMessage.StartsWith("The remote name could not", StringComparison.OrdinalIgnoreCase))
			{
				return "Invalid URL";
			} 
			else
			if (errorMessage.StartsWith("Er is geen model gevonden met code", StringComparison.OrdinalIgnoreCase))
			{
				return "Wrong model name";
			}
			else
			if (errorMessage.StartsWith("'Voor model", StringComparison.OrdinalIgnoreCase))
			{
				return "Invalid resolution value";
			}
			else
			if (errorMessage.StartsWith("'Er zijn voor model", StringComparison.OrdinalIgnoreCase))
			{
				return "Invalid coordinates for this model-resolution pair";
			} 
			else
			{
				// Any message that matches none of the prefixes ends here, including index and
				// null-reference errors.
				return "unknown error";
			}
		}
	}
}
