using BBGame;
using UnityEngine;

public interface IGameTimeValue : ISingleValue, IStoreValue
{
	/// <summary>
	/// Remaining time, read together with the two pause flags below.
	/// </summary>
	float RemainTime { get; }
	bool Paused { get; } // 애니메이션, 스턴 등의 연출로 인한 시간 정지
	bool PausedInfinite { get; } // 시간이 흐른다는 것의 의미가 달라진 경우 ex) 달리기
}
