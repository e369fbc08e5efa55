namespace Cleaner {
	/// <summary>
	/// Obiekt odświerzany na klatke gry
	/// </summary>
	public interface IUpdatable {
		/// <param name="time">Czas GAMECORE</param>
		/// <param name="parametr">Okraśla czy system nowych cząstek jest czy nie movAble = pierwszy system</param>
		void Update( MyGameTime time, bool parametr );
	}
}
