/// <summary>
/// Enumerates seven sound kinds, from attacks through boss howl, valued zero to six.
/// </summary>
public enum SoundTypeEnum
{
Attack_1 = 0,
Attack_2 = 1,
Critical = 2,
Foot = 3,
Die = 4,
Hawl = 5,
BossHowl = 6
}
