/*
 * Enumerates four skill identifiers with explicit values zero through three.
 */
using UnityEngine;

public enum TestSkillName{
	ChengJieZhiGuang = 0,
	JianYu =1,
	YunShiShu = 2,
	XuanFengZhuan = 3,
}
