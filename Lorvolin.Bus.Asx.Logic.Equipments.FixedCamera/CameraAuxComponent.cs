/*
 * Switches a fixed camera's auxiliary output on or off by posting one control CGI request to the
 * camera held by the owning FixedCameraComponent. Each call reads the host, port, credentials,
 * proxy settings and last health-check result from that component at call time, so later changes
 * to it are picked up by the next call.
 */
using System;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
	/// <summary>
	///カメラAUX機能処理クラス
	/// </summary>
	public class CameraAuxComponent : ICameraAux, ICommand
	{
		/// <summary>
		/// Set once in the constructor by a cast, so passing any IEquipment other than a
		/// FixedCameraComponent makes construction throw InvalidCastException.
		/// </summary>
		private FixedCameraComponent		_equipment;		//機器管理情報クラスへの参照

		/// <summary>
		///コンストラクタ
		/// </summary>
		public CameraAuxComponent(IEquipment equipment)
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraAuxComponent.CameraAuxComponent()" );
			//機器管理情報クラスへの参照取得
			_equipment = (FixedCameraComponent)equipment;
		}

		/// <summary>
		///カメラ補助機能 On
		/// </summary>
		public virtual void On( int chNo, int auxNo, IVideoActiveX activeX )
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraAuxComponent.On() ip=" + _equipment.HostName );

			// The single argument differs between On ("no") and Off ("nc"); together with the CGI
			// key it selects the request ControlCgiSender builds.
			string strArg = "no";
			string[]	args = new String[]{ strArg };

			ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
										 	  _equipment.HttpPort,
										  	  _equipment.UserName,
										  	  _equipment.Password,
											  _equipment.ProxySetting,
											  _equipment.ProxyName,
											  _equipment.ProxyPort,
											  _equipment.HealthCheckResult,
										  	  "Aux_On_Cgi_FixedCamera",
										  	  args);
		}

		/// <summary>
		///カメラ補助機能 Off
		/// </summary>
		public virtual void Off( int chNo, int auxNo, IVideoActiveX activeX )
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraAuxComponent.Off() ip=" + _equipment.HostName );

			string strArg = "nc";
			string[]	args = new String[]{ strArg };

			ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
											 _equipment.HttpPort,
											 _equipment.UserName,
											 _equipment.Password,
											 _equipment.ProxySetting,
											 _equipment.ProxyName,
											 _equipment.ProxyPort,
											 _equipment.HealthCheckResult,
											 "Aux_Off_Cgi_FixedCamera",
											 args);
		}
	}
}
