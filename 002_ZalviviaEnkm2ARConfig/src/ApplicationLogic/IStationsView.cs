using System.Drawing;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic
{
	/// <summary>
	/// Canvas that draws stations and the links between them.
	/// </summary>
	public interface IStationsView
	{
		/// <summary>
		/// places station on the canvas
		/// </summary>
		/// <param name="s">Station</param>
		void Place(Station s);
		/// <summary>
		/// links to stations on the canvas
		/// </summary>
		/// <param name="s1">Station 1</param>
		/// <param name="s2">Station 2</param>
		/// <param name="linkCost">Route cost</param>
		void Link(Station s1, Station s2, int linkCost);
		/// <summary>
		/// obtains station description
		/// </summary>
		/// <param name="id">Station id</param>
		/// <returns>Station</returns>
		Station Get(byte id);
		/// <summary>
		/// shifts all stations left-down to (0:0) canvas position
		/// </summary>
		void ShiftAll(int dx, int dy);
		/// <summary>
		/// Current size of the canvas.
		/// </summary>
		Size GetSize { get; }
		/// <summary>
		/// Moves the station with the given id to a new canvas position.
		/// </summary>
		void SetLocation(byte id, Point location);
	}
}
