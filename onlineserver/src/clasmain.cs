using System;
using System.Linq;
using System.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;



namespace onlineserver
{   
    #region "  [ / ClasMain / ] "
    /// <summary>
    /// This Class have sql and database connection of the system and it mainly process the important 
    /// activetiies of the local sytem and online server system
    /// Here SQL Connecction , Security Key Validation and Encrption Decryption methods are processed 
    /// 
    /// *************            Key constant  *************                                             
    /// INTEGER status  = 1 for Server
    ///                 = 2 for Client
    ///                 = 3 for Proxy Server between client server
    /// </summary>
    public class clasmain
    {
   
      #region Declaration
      ///***SQL connecction Decleration Part***
      MySqlConnection connection;
      MySqlCommand cmd;
     
      DataSet ds;
      MySqlDataAdapter adp;
     
      ///***Variable Decleration Part***
      bool KeyLog;
     
      
      ///*** Class Decleration Part***
      classecurity security;
      
      ///***return value /temp string***
      string msgstr;
      string SecKey, mod;
      int msgint;
      #endregion 
      /// <summary>
      /// This Class have constructor (connection initiation)
      /// Constructor Contain the validation of security Key for the Authentication of the System
      ///  **************************** KEY CONSTANTS *******************************************
      ///  INTEGER status  = 1 FOR SERVER
      ///                  = 2 FOR CLIENT
      ///                  = 3 FOR PROXY SERVER IN BETWEEN CLIENT SERVER
      ///                  
      /// STRING _SKey  = SECURITY KEY TO AUTHENTICATE THE UNAUTHORISED USER TO USE THE SYSTEM 
      ///                
      /// STRING _mod =  USED TO SPECIFY WHICH MODE THIS CLASS SEND THE NECESSARY IP AND OTHER DETAILS
      /// </summary>
      public clasmain(int status, string _SKey , string _mod)
      {
          SecKey = _SKey;
          mod = _mod;
          if (_mod != "TRANSCRIPTDISB")
          {
              try
              {
                  security = new classecurity("SECURITY_KEY_PLACEHOLDER");

                  //check security key and post by
                  string seckey = security.DecodeFrom64(SecKey, "SECURITY_KEY_PLACEHOLDER");
                  seckey = security.DecodeFrom64(seckey, "SECURITY_KEY_PLACEHOLDER");
                  string SqlStr = "select * from seckeval where PostBy = @PostBy and KeyID = @KeyID";
                  string conStr = "flhFUlRZQ1BDSzU4NzI2MzA5MzlmbGhGVWxSWlExQkRTelU0TnpJMk16QTVNemxtYkdoR1ZXeFNXbEV4UWtSVGVsVTBUbnBKTWsxNlFUVk5lbXh0WWtkb1IxWlhlRk5YYkVWNFVXdFNWR1ZzVlRCVWJuQktUV3N4TmxGVVZrNWxiWGgwV1d0a2IxSXhXbGhsUms1WVlrVldORlZYZEZOV1IxWnpWbFJDVldKdVFrdFVWM040VG14R1ZWWnJOV3hpV0dnd1YxZDBhMkl4U1hoWGJHaHNVbXMxV1ZsclZsZE9SbFpZWkVaT1YxSXhXbnBXYkZKRFZsZEtkVkZyZEZWV00wNDBWRzE0UjFaV1duSk9WM2hwVjBkbmQxWXhaREJoTWtsNFUxaG9XR0pIYUhOVmJYTXhWMVpzY2xac1pFOVNiRnBaV2tWYVQxWXhTWGhYYm5CWFlrWktSRlpzWkV0a1ZrWnlaRVpXVjAwd05EQldSekUwVWpGYVYxZHVTazlXTTJod1ZqQmtibVF4V1hoYVJFSm9UV3RzTkZVeGFHOVhSMHBJWVVoT1ZtSllUWGhXTVZwelkyeGFjMXBGT1ZOaVJuQmFWMnRXWVZReFdYaFRXR2hZWW01Q1dGbHJXa3RTUmxweldrVjBhMVpyV25sYVJWcFhWakF3ZDA1RVFsZFNla1V3VldwR1lWWXhaSFZUYXpsWFRUSm9kMVpxUW10aWJWRjRWMWhvWVZKRlNtOVVWM1J6VGtaVmVHRkhPVmhTTUhCSldWVm9UMVp0U2xsVVdHaFhUVlp3ZWxreWVHRmpNWEJHVDFaT2FWSnVRbUZXTW5SWFdWWlJlRmRZYUZSWFIyaFpXVzAxUTFkR2JISlhhM1JUVW14d2VsZHJWakJoTVZweVYyNXNZVkpXY0ZoV2FrRjNaREExUlZGc1pGTmxhMVYzVmxkd1IxbFdXWGhhU0ZaVVlYcHNXRlJVU205a01WcHhVVzEwYVdKV1JqUldNV2h2V1ZaS1JsTnRPVlZXTTFKNlZHdGFWbVZIUmtoUFZtaFRUVWhDU2xkV1ZtOVVNVnAwVTJ4c1ZWZEhhRmhVVmxwM1pXeHJlV1ZIUm1wTldFSkhWREZhVDJGV1NuVlJiVVpYVFc1U1dGZFdXbEpsUm1SWllVWlNXRkl5YUZwWFZ6QXhVVEZrUjJKSVNsaGhNMUpVVlcxNGQyVnNaSEpXYWtKb1RWWndlVll5TlhOWlZrcFhZMFpvVjJGclJqTmFSRUV4VWxaR2MxcEdUbXhoTVZZelZteGtkMUl4YkZkWFdHaGhVMFphVlZsWWNITlhSbEpWVTIwNWEwMVdjSGhWVnpFd1lWZEtWMUpxVWxkTlYyaDJWMVphUzFKc1RuUlBWbFpYVFRGS05sWkhkR0ZXYlZaSVVtdG9VRlp0YUZSVVZXaERVMnhrVjFadE9WVk5WbkF3VlRKNGMxWldaRWhoUm1oVlZteHdNMXBYZUhKbFYxWklVbTF3VGxkRlNraFdSRVpoVkRKR1YxTnVWbEppVlZwWVZGYzFVMWRHWkZkWGJFcHNVbTFTV2xsVldsTlhSa2w1WVVad1dGWjZRWGhWVkVaclVqSktTVk5zYUdoTk1VcFZWbGN4TkdReVZuTmFTRXBYWVd0S2IxUldXbmRsVmxsNVRsaE9XbFpyY0ZoWk1GcHZWakpHY2xKcVRtRlNSVVY0Vld4YVIyTXhjRWRVYlhob1RWWlplbFp0ZUd0a01VbDRZa1prV0ZkSGFHaFZNRnBoVmxac1dXTklUbGhTYkVwV1ZUSXdOV0V3TVZkalNHaFdWbnBGZDFsV1pFdFdNVXB4Vld4a1RsWXlhREpXTVZwaFV6RktjMVJ1VWxCV2JGcFlWRlJHUzA1c1draGtSMFpYWWxaYVNWVnRkRzlWUmxwMFlVWlNWVlpYYUVSVk1uaHJWakZhZEU5V1ZrNVdia0YzVmxSS05HTXhXbGRhUldob1VtMW9WbFp0ZUhkTk1YQllaVWhLYkZZeFdrbFZiVEYzVkd4a1JsTnJhRmRTUlZwb1ZrUktSMVl4VG5WV2JFcHBWbFp3V1ZaR1l6RlZNV1JIV2taa1dHSkZjSE5WYlRGVFYyeHNWbGRzVGxoU2EydzFXVlZhZDFkR1dqWlJXR2hXVmtWYWNsVnFTa3RUVms1ellVZG9UazFWY0ZaV2JHTjRUa2RSZVZadVRtRlRSWEJZV1ZkMFMySXhVbGRYYm1Sc1ZteHNOVlJzYUU5WGJGcHlZMFpvV2sxR2NIWldha3BIWTJ4S2NWUnRSbE5TVlZZMFZsZDRZVkl5VFhoalJXUlZZbGhvYjFSV1dscGxiRnAwWlVkMGEwMVZiRFJaYTFwclYwWmtTR0ZIYUZaTlJuQm9WbXhhYzFkWFRrbFViR2hUWWtWd1YxWlVTWGRPVjBWM1RWWmthbE5IYUZkV2JuQkdaREZzVjFaWWFGZE5hM0JHVmxkNGExUnRSbk5YYTJ4WFlsaFNjbFZxU2s1bFJsSjFWbXhLYVZKc2NGbFhWM1JoVjJzeFIxZHJaRlpoTWxKWFZGWmFjMDVXVm5Sa1IwWldVbXhzTlZsVmFFTldiVXBJWVVWT1lWSkZXbkpaZWtaaFpFWktjMXBGTlZkaVdHTjRWbXhrTkdJeVRYaFhiazVZWVRGd1ZWbHJaRzlXTVd4VlVtMUdhRkp0ZUZkV01qVkxZa1paZUZkcmNGaGhNWEJRVm1wS1JtVkhUa1ZXYkdSVFVsWndiMWRXVWt0U01WbDRWRzVPYVZKcmNHOVVWRVpMVjFaYVIxZHRSbFJOVlhCSVZqSTFSMVV5U25KT1ZtaFZWbXh3YUZZeWVITldiR1J6Vkcxb1YyRXpRalpYVkVKaFl6RmtSMWRZY0ZaaVYyaFpWbTE0ZDJGR2JEWlRhM1JUVFZad2VsWlhNWE5XTVVsNllVUldWMDFYVVhkWFZtUlNaVVprV1dGR2FGaFNNMmhRVm0xNGExVXhXWGhWYkdoclUwZFNWRlJXWkRCTk1XeFdXWHBXVjAxcmNGZFpNRnAzVjJ4YVYyTklXbGROYm1ob1drVmFWMk50VmtkalJUVnBZbGRvVGxZeFVrZFpWbFY1VkZob2FsSlhVbWhWYkZKWFZERnNjMXBIT1U1aVJuQjRWVzB3TldFd01WWmlSRlpXWWtkb2RsWXdXbXRUUjBaSFlrWndhVmRIYUc5V2JYQkhZekpOZUdORmFGQldiVkpVV1d4b2JtUXhaSEpXYkdST1VqQldNMVJXV210aGJFcEdVMjFvVjJKSFVsUlZNRnB6VmxaT2NscEZPV2xTV0VGNFYxUkNZV0V4VW5OWFdHeG9Va1p3V1ZacVRsTmhSbFkyVTJzNWExSnNTbmxaYTFwWFlWWktkVkZ1V2xoV2JFcEVXa2N4VjJNeFpITldiRXBwVmxad2VGZFhlR0ZTTURWSFYxaHNUMVpyTlZkVmJYaHpUbFpzVmxkc1RsaGlSbkJIV1dwT2QxWldXbk5qU0VwWFlXdGFhRnBGVlRWV01WWnlUbFprYVdFd1dYcFdiWGhUVXpBMVNGUllhRmRpYkVwVldXMTRZVlV4YkhOV2JVWm9VbXh3ZUZaSGVFOWhSa3B6VTJ4YVZtSlVSa2haVkVaS1pVWmtjbU5HYUdoTldFSlJWMVphWVZReFNuTlVia3BxVW0xb2IxUldXbmRpTVZweVZXdGtXR0pXV2toV1IzaHpZVlpLZFZGck9WVldlbFoyVmpGYWExZEhWa2RVYkVwT1VrVkpNRlpzWkRSaE1XeFhVMjVLYWxORk5WZFpWM1JMVFRGVmQxZHRkR3BpU0VKSFYydGFZVlJzV25WUldHaFhWbTFOZUZsVVJscGxSbVJ4VjJ4a2FHRjZWbGxYVm1Rd1dWWnNWMk5HV2xoaVIxSnhWRlpvUTFOR2JGWmFTRTVYVFZad01WVlhlSE5XTWtWNFkwZG9XRlpzY0V0YVJFRXhWbXh3UjJGR2FGTk5NbWhTVm0weGQxUXhWWGhhUm1SWFlteEtjbFV3WkZOak1XeHlWMjVPVDFadGRETldiWE0xVmpBeFYyTkdXbFppV0doMlZqSnplRkl4VG5OUmJHUm9ZVEJaTUZaWGNFdFVNVXAwVm10a2FsSlVWbTlaVkVaM1ZXeGFjMVZyWkZwV2JHdzFWa1pvYzFVeVJYbGhSemxXWWtaS1dGWXdXbk5rUjFKR1kwVTFWMkpJUVhkV1JsWnZZakpGZDAxV1drNVdSa3BZVkZaa2IyVnNXblJOVlZwc1ZteGFlbGxWV25kaFZtUkhVMWh3V0Zac1dtaFdha3BUVTBaV2NsZHRkRk5pVjJoVlYxZDBWMlF4V1hoWGJGWlVWMGRTVUZacVFsZE5NVkpYVjIwNVYySlZjRWxhVldSdlZqSktTRlZzVG1GU1JWcG9XWHBHZDFKc2NFWlBWMnhUVm01Qk1GWnRlR3RPUjFGNFYxaG9WR0pHV2xoWmJURTBWMFpTVjFkdVpHaFNiRmt5VlcweE1GVXdNVmRqUkVaWFlsaG9XRmxXV2s5U2JFNTFXa1prVjJWclZYZFdha3A2WlVaSmVGcElTbWhTVkZaWVZXMTBkMlJzV2tkYVNIQk9WbFJHU0ZadE5WTmhNVW8yWWtaa1ZWWXpVak5XTVZwelZtMUdSbFJzWkU1aE0wSktWMVpXVjFVeFdYZE5WbVJxVWpKb1dGUlZaRk5YUmxaeFVteE9hazFZUWtkVWJGcHJZVmRGZDJFemFGZGlXRkpvVjFaYWMxZEdTbGxoUm1ob1RXMW9WbGRXVWtka01WcFhZa2hLV0dKdFVtRldiVEUwVm14VmVXVkZPVmROVlhCNldUQmFZVlp0U2xWV2JrcFhZV3RHTkZZeFdrZGpiSEJIWVVkb1RsZEZTbFpXYlhoVFVqRnNWMU51VG1GVFJUVndWVzB4VTFReGJIUmxSWFJwVFZad2VWWlhkR3RXYXpGeVRWUlNWMUo2VmxoV2JHUkxVMFpXZEU5V2NGaFRSVXBaVm1wR1lXRXhXWGhXYmtwaFVqTlNUMVp0TlVOVFZscDBUVlJTVjAxV1ZqVlZNblJ6VlcxS2NrNVdaRnBpUjJoMlZrVmFkMWRIVmtoa1IzQnBVakZLTmxZeWRHdGlNVmwzVFZWc1VtRXlhRmxXYTFaTFlVWnNWVkp0ZEZOTlYxSmFXVEJhWVdGWFJYcFJiR3hYWWxoU1dGZFdaRWRTTVdSMVVteFNhRTB4U2xWV1JscGhaREpXYzFkcmFFNVdlbXhXV1Zod1IxWXhhM2RYYm1SWFRXdHdTVlpIY0ZOV1YwVjRZMFU1WVZaV2NETlZNVnBUWkVkR1JrNVZOV2xTV0VKaFZtcEdZV0l5VVhsVVdHaGhVbGRTV1ZsdGVFdGpNVlYzV2taT1dGSnRlSGxYYTFKVFlrWmFjMk5FUWxWaVIxRjNWakJhU21ReVRrZGFSbkJPVW10d1NWWnRNVFJYYlZaMFVtdHNWR0pIVW5CV01HUnZWRlprVlZOcVVscFdiSEJZVmpJMVQxZEhTa1pPVnpsVlZteHdWMXBWV21Gak1WcDBVbXhPYUdWdGVGbFdWbVEwVXpGV1YxZHJWbEpXUjNNNQ==";
                  conStr = System.Configuration.ConfigurationManager.AppSettings["mysqlconnection"] ?? Manual_Decode(conStr, "SECURITY_KEY_PLACEHOLDER");



                  connection = new MySqlConnection(conStr);
                  cmd = new MySqlCommand(SqlStr, connection);
                  cmd.Parameters.AddWithValue("@PostBy", "Admin");
                  cmd.Parameters.AddWithValue("@KeyID", seckey);
                  if (connection.State == ConnectionState.Closed) { connection.Open(); }
                  try
                  {
                      ds = new DataSet();
                      adp = new MySqlDataAdapter(cmd);
                      adp.Fill(ds, "seckeval");
                      if (ds.Tables["seckeval"].Rows.Count < 1)
                      {
                          KeyLog = false;
                          MessageBox.Show("The Security Key is Error, So Please contact the admin", "Brightfield Academy Online Exam", MessageBoxButtons.OK, MessageBoxIcon.Error);
                          Application.Exit();
                      }
                      else
                      {
                          KeyLog = true;
                      }
                  }
                  catch
                  {
                      KeyLog = false;
                  }
                  finally
                  {
                      connection.Close();
                  }
              }
              catch
              {
                  KeyLog = false;
                  if (_mod != "TRANS")
                  {
                      Application.Exit();
                  }
              }
          }
          else
          {
              KeyLog = true;
          }
          try
          {
              connection = new MySqlConnection(conmod(status));
              if (connection.State == ConnectionState.Closed) { connection.Open(); }
          }
          catch (Exception)
          {
              KeyLog = false;
          }
       }
      #region Internet checker
      //************** Function for checking whether the network is available in my system ***
      /// <summary>
      /// This method is used to check whether the network is available or not. If network is not available the method returns
      /// false, else network is available, the method returns true and also it checks whether the local area network connection is 
      /// available or not, if network is not available the method returns false, if LAN is available the method returns true.
      /// LAN is the type of loop network for ensuring the loop network, we used BytesReceived and BytesSent methods of NetworkInterface.
      /// </summary>
      /// <returns>bool value</returns>
      public bool IsNetworkAvailable()
      {
          if (NetworkInterface.GetIsNetworkAvailable())
          {
              NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
              foreach (NetworkInterface item in interfaces)
              {
                  if (item.OperationalStatus == OperationalStatus.Up)
                  {
                      if ((item.NetworkInterfaceType != NetworkInterfaceType.Tunnel) &&
                      (item.NetworkInterfaceType !=
                      NetworkInterfaceType.Loopback))
                      {
                          IPv4InterfaceStatistics statistics =
                          item.GetIPv4Statistics();
                          if ((statistics.BytesReceived > 0) &&
                          (statistics.BytesSent > 0))
                          {
                              return true;
                          }
                      }
                  }
              }
          }
          return false;
      }
      #endregion
       
      #region security Block
      /// <summary>
      /// This method Manual Decode the given string by decoding it 12 times 
      /// with the given Security key
      /// </summary>
      /// <param name="txtip"> Encoded string </param>
      /// <param name="keystr"> Security keys for Encryption Decrption </param>
      public string Manual_Decode(string txtip , string keystr)
      { 
          /// ***variables declaration part***
          string retstr = "";

          retstr = security.DecodeFrom64(txtip , keystr);
          for (int i = 1 ; i <= 11 ; i++ )
          {
              retstr = security.DecodeFrom64(retstr , keystr);
          }
          return retstr;
      }
      #endregion

      #region Connection
      //**** Server retrevial function *****
      /// <summary>
      /// This Function use to choose the server Depends upon the status key and get back the return value
      /// INTEGER status = 1 for Server
      ///                = 2 for Online Client 
      ///                = 3 for Proxy Server
      /// </summary>
      public string conmod(int status)
      { 
          if (status == 2)
          {
              msgstr = "flhFUlRZQ1BDSzU4NzI2MzA5MzlmbGhGVWxSWlExQkRTelU0TnpJMk16QTVNemxtYkdoR1ZXeFNXbEV4UWtSVGVsVTBUbnBKTWsxNlFUVk5lbXh0WWtkb1IxWlhlRk5YYkVWNFVXdFNWR1ZzVlRCVWJuQktUV3N4TmxGVVZrNWxiWGgwV1d0a2IxSXhXbGhsUms1WVlrVldORlZYZEZOV1IxWnpWbFJDVldKdVFrdFVWM040VG14R1ZWWnJOV3hpV0dnd1YxZDBhMkl4U1hoWGJHaHNVbXMxV1ZsclZsZE9SbFpZWkVaT1YxSXhXbnBXYkZKRFZsZEtkVkZyZEZWV00wNDBWRzE0UjFaV1duSk9WM2hwVjBkbmQxWXhaREJoTWtsNFUxaG9XR0pIYUhOVmJYTXhWMVpzY2xac1pFOVNiRnBaV2tWYVQxWXhTWGhYYm5CWFlrWktSRlpzWkV0a1ZrWnlaRVpXVjAwd05EQldSekUwVWpGYVYxZHVTazlXTTJod1ZqQmtibVF4V1hoYVJFSm9UV3RzTkZVeGFHOVhSMHBJWVVoT1ZtSllUWGhXTVZwelkyeGFjMXBGT1ZOaVJuQmFWMnRXWVZReFdYaFRXR2hZWW01Q1dGbHJXa3RTUmxweldrVjBhMVpyV25sYVJWcFhWakF3ZDA1RVFsZFNla1V3VldwR1lWWXhaSFZUYXpsWFRUSm9kMVpxUW10aWJWRjRWMWhvWVZKRlNtOVVWM1J6VGtaVmVHRkhPVmhTTUhCSldWVm9UMVp0U2xsVVdHaFhUVlp3ZWxreWVHRmpNWEJHVDFaT2FWSnVRbUZXTW5SWFdWWlJlRmRZYUZSWFIyaFpXVzAxUTFkR2JISlhhM1JUVW14d2VsZHJWakJoTVZweVYyNXNZVkpXY0ZoV2FrRjNaREExUlZGc1pGTmxhMVYzVmxkd1IxbFdXWGhhU0ZaVVlYcHNXRlJVU205a01WcHhVVzEwYVdKV1JqUldNV2h2V1ZaS1JsTnRPVlZXTTFKNlZHdGFWbVZIUmtoUFZtaFRUVWhDU2xkV1ZtOVVNVnAwVTJ4c1ZWZEhhRmhVVmxwM1pXeHJlV1ZIUm1wTldFSkhWREZhVDJGV1NuVlJiVVpYVFc1U1dGZFdXbEpsUm1SWllVWlNXRkl5YUZwWFZ6QXhVVEZrUjJKSVNsaGhNMUpVVlcxNGQyVnNaSEpXYWtKb1RWWndlVll5TlhOWlZrcFhZMFpvVjJGclJqTmFSRUV4VWxaR2MxcEdUbXhoTVZZelZteGtkMUl4YkZkWFdHaGhVMFphVlZsWWNITlhSbEpWVTIwNWEwMVdjSGhWVnpFd1lWZEtWMUpxVWxkTlYyaDJWMVphUzFKc1RuUlBWbFpYVFRGS05sWkhkR0ZXYlZaSVVtdG9VRlp0YUZSVVZXaERVMnhrVjFadE9WVk5WbkF3VlRKNGMxWldaRWhoUm1oVlZteHdNMXBYZUhKbFYxWklVbTF3VGxkRlNraFdSRVpoVkRKR1YxTnVWbEppVlZwWVZGYzFVMWRHWkZkWGJFcHNVbTFTV2xsVldsTlhSa2w1WVVad1dGWjZRWGhWVkVaclVqSktTVk5zYUdoTk1VcFZWbGN4TkdReVZuTmFTRXBYWVd0S2IxUldXbmRsVmxsNVRsaE9XbFpyY0ZoWk1GcHZWakpHY2xKcVRtRlNSVVY0Vld4YVIyTXhjRWRVYlhob1RWWlplbFp0ZUd0a01VbDRZa1prV0ZkSGFHaFZNRnBoVmxac1dXTklUbGhTYkVwV1ZUSXdOV0V3TVZkalNHaFdWbnBGZDFsV1pFdFdNVXB4Vld4a1RsWXlhREpXTVZwaFV6RktjMVJ1VWxCV2JGcFlWRlJHUzA1c1draGtSMFpYWWxaYVNWVnRkRzlWUmxwMFlVWlNWVlpYYUVSVk1uaHJWakZhZEU5V1ZrNVdia0YzVmxSS05HTXhXbGRhUldob1VtMW9WbFp0ZUhkTk1YQllaVWhLYkZZeFdrbFZiVEYzVkd4a1JsTnJhRmRTUlZwb1ZrUktSMVl4VG5WV2JFcHBWbFp3V1ZaR1l6RlZNV1JIV2taa1dHSkZjSE5WYlRGVFYyeHNWbGRzVGxoU2EydzFXVlZhZDFkR1dqWlJXR2hXVmtWYWNsVnFTa3RUVms1ellVZG9UazFWY0ZaV2JHTjRUa2RSZVZadVRtRlRSWEJZV1ZkMFMySXhVbGRYYm1Sc1ZteHNOVlJzYUU5WGJGcHlZMFpvV2sxR2NIWldha3BIWTJ4S2NWUnRSbE5TVlZZMFZsZDRZVkl5VFhoalJXUlZZbGhvYjFSV1dscGxiRnAwWlVkMGEwMVZiRFJaYTFwclYwWmtTR0ZIYUZaTlJuQm9WbXhhYzFkWFRrbFViR2hUWWtWd1YxWlVTWGRPVjBWM1RWWmthbE5IYUZkV2JuQkdaREZzVjFaWWFGZE5hM0JHVmxkNGExUnRSbk5YYTJ4WFlsaFNjbFZxU2s1bFJsSjFWbXhLYVZKc2NGbFhWM1JoVjJzeFIxZHJaRlpoTWxKWFZGWmFjMDVXVm5Sa1IwWldVbXhzTlZsVmFFTldiVXBJWVVWT1lWSkZXbkpaZWtaaFpFWktjMXBGTlZkaVdHTjRWbXhrTkdJeVRYaFhiazVZWVRGd1ZWbHJaRzlXTVd4VlVtMUdhRkp0ZUZkV01qVkxZa1paZUZkcmNGaGhNWEJRVm1wS1JtVkhUa1ZXYkdSVFVsWndiMWRXVWt0U01WbDRWRzVPYVZKcmNHOVVWRVpMVjFaYVIxZHRSbFJOVlhCSVZqSTFSMVV5U25KT1ZtaFZWbXh3YUZZeWVITldiR1J6Vkcxb1YyRXpRalpYVkVKaFl6RmtSMWRZY0ZaaVYyaFpWbTE0ZDJGR2JEWlRhM1JUVFZad2VsWlhNWE5XTVVsNllVUldWMDFYVVhkWFZtUlNaVVprV1dGR2FGaFNNMmhRVm0xNGExVXhXWGhWYkdoclUwZFNWRlJXWkRCTk1XeFdXWHBXVjAxcmNGZFpNRnAzVjJ4YVYyTklXbGROYm1ob1drVmFWMk50VmtkalJUVnBZbGRvVGxZeFVrZFpWbFY1VkZob2FsSlhVbWhWYkZKWFZERnNjMXBIT1U1aVJuQjRWVzB3TldFd01WWmlSRlpXWWtkb2RsWXdXbXRUUjBaSFlrWndhVmRIYUc5V2JYQkhZekpOZUdORmFGQldiVkpVV1d4b2JtUXhaSEpXYkdST1VqQldNMVJXV210aGJFcEdVMjFvVjJKSFVsUlZNRnB6VmxaT2NscEZPV2xTV0VGNFYxUkNZV0V4VW5OWFdHeG9Va1p3V1ZacVRsTmhSbFkyVTJzNWExSnNTbmxaYTFwWFlWWktkVkZ1V2xoV2JFcEVXa2N4VjJNeFpITldiRXBwVmxad2VGZFhlR0ZTTURWSFYxaHNUMVpyTlZkVmJYaHpUbFpzVmxkc1RsaGlSbkJIV1dwT2QxWldXbk5qU0VwWFlXdGFhRnBGVlRWV01WWnlUbFprYVdFd1dYcFdiWGhUVXpBMVNGUllhRmRpYkVwVldXMTRZVlV4YkhOV2JVWm9VbXh3ZUZaSGVFOWhSa3B6VTJ4YVZtSlVSa2haVkVaS1pVWmtjbU5HYUdoTldFSlJWMVphWVZReFNuTlVia3BxVW0xb2IxUldXbmRpTVZweVZXdGtXR0pXV2toV1IzaHpZVlpLZFZGck9WVldlbFoyVmpGYWExZEhWa2RVYkVwT1VrVkpNRlpzWkRSaE1XeFhVMjVLYWxORk5WZFpWM1JMVFRGVmQxZHRkR3BpU0VKSFYydGFZVlJzV25WUldHaFhWbTFOZUZsVVJscGxSbVJ4VjJ4a2FHRjZWbGxYVm1Rd1dWWnNWMk5HV2xoaVIxSnhWRlpvUTFOR2JGWmFTRTVYVFZad01WVlhlSE5XTWtWNFkwZG9XRlpzY0V0YVJFRXhWbXh3UjJGR2FGTk5NbWhTVm0weGQxUXhWWGhhUm1SWFlteEtjbFV3WkZOak1XeHlWMjVPVDFadGRETldiWE0xVmpBeFYyTkdXbFppV0doMlZqSnplRkl4VG5OUmJHUm9ZVEJaTUZaWGNFdFVNVXAwVm10a2FsSlVWbTlaVkVaM1ZXeGFjMVZyWkZwV2JHdzFWa1pvYzFVeVJYbGhSemxXWWtaS1dGWXdXbk5rUjFKR1kwVTFWMkpJUVhkV1JsWnZZakpGZDAxV1drNVdSa3BZVkZaa2IyVnNXblJOVlZwc1ZteGFlbGxWV25kaFZtUkhVMWh3V0Zac1dtaFdha3BUVTBaV2NsZHRkRk5pVjJoVlYxZDBWMlF4V1hoWGJGWlVWMGRTVUZacVFsZE5NVkpYVjIwNVYySlZjRWxhVldSdlZqSktTRlZzVG1GU1JWcG9XWHBHZDFKc2NFWlBWMnhUVm01Qk1GWnRlR3RPUjFGNFYxaG9WR0pHV2xoWmJURTBWMFpTVjFkdVpHaFNiRmt5VlcweE1GVXdNVmRqUkVaWFlsaG9XRmxXV2s5U2JFNTFXa1prVjJWclZYZFdha3A2WlVaSmVGcElTbWhTVkZaWVZXMTBkMlJzV2tkYVNIQk9WbFJHU0ZadE5WTmhNVW8yWWtaa1ZWWXpVak5XTVZwelZtMUdSbFJzWkU1aE0wSktWMVpXVjFVeFdYZE5WbVJxVWpKb1dGUlZaRk5YUmxaeFVteE9hazFZUWtkVWJGcHJZVmRGZDJFemFGZGlXRkpvVjFaYWMxZEdTbGxoUm1ob1RXMW9WbGRXVWtka01WcFhZa2hLV0dKdFVtRldiVEUwVm14VmVXVkZPVmROVlhCNldUQmFZVlp0U2xWV2JrcFhZV3RHTkZZeFdrZGpiSEJIWVVkb1RsZEZTbFpXYlhoVFVqRnNWMU51VG1GVFJUVndWVzB4VTFReGJIUmxSWFJwVFZad2VWWlhkR3RXYXpGeVRWUlNWMUo2VmxoV2JHUkxVMFpXZEU5V2NGaFRSVXBaVm1wR1lXRXhXWGhXYmtwaFVqTlNUMVp0TlVOVFZscDBUVlJTVjAxV1ZqVlZNblJ6VlcxS2NrNVdaRnBpUjJoMlZrVmFkMWRIVmtoa1IzQnBVakZLTmxZeWRHdGlNVmwzVFZWc1VtRXlhRmxXYTFaTFlVWnNWVkp0ZEZOTlYxSmFXVEJhWVdGWFJYcFJiR3hYWWxoU1dGZFdaRWRTTVdSMVVteFNhRTB4U2xWV1JscGhaREpXYzFkcmFFNVdlbXhXV1Zod1IxWXhhM2RYYm1SWFRXdHdTVlpIY0ZOV1YwVjRZMFU1WVZaV2NETlZNVnBUWkVkR1JrNVZOV2xTV0VKaFZtcEdZV0l5VVhsVVdHaGhVbGRTV1ZsdGVFdGpNVlYzV2taT1dGSnRlSGxYYTFKVFlrWmFjMk5FUWxWaVIxRjNWakJhU21ReVRrZGFSbkJPVW10d1NWWnRNVFJYYlZaMFVtdHNWR0pIVW5CV01HUnZWRlprVlZOcVVscFdiSEJZVmpJMVQxZEhTa1pPVnpsVlZteHdWMXBWV21Gak1WcDBVbXhPYUdWdGVGbFdWbVEwVXpGV1YxZHJWbEpXUjNNNQ==";
          }
         if (status == 1)
         {
             msgstr = "flhFUlRZQ1BDSzU4NzI2MzA5MzlmbGhGVWxSWlExQkRTelU0TnpJMk16QTVNemxtYkdoR1ZXeFNXbEV4UWtSVGVsVTBUbnBKTWsxNlFUVk5lbXh0WWtkb1IxWlhlRk5YYkVWNFVXdFNWR1ZzVlRCVWJuQktUV3N4TmxGVVZrNWxiWGgwV1d0a2IxSXhXbGhsUms1WVlrVldORlZYZEZOV1IxWnpWbFJDVldKdVFrdFVWM040VG14R1ZWWnJOV3hpV0dnd1YxZDBhMkl4U1hoWGJHaHNVbXMxV1ZsclZsZE9SbFpZWkVaT1YxSXhXbnBXYkZKRFZsZEtkVkZyZEZWV00wNDBWRzE0UjFaV1duSk9WM2hwVjBkbmQxWXhaREJoTWtsNFUxaG9XR0pIYUhOVmJYTXhWMVpzY2xac1pFOVNiRnBaV2tWYVQxWXhTWGhYYm5CWFlrWktSRlpzWkV0a1ZrWnlaRVpXVjAwd05EQldSekUwVWpGYVYxZHVTazlXTTJod1ZqQmtibVF4V1hoYVJFSm9UV3RzTkZVeGFHOVhSMHBJWVVoT1ZtSllUWGhXTVZwelkyeGFjMXBGT1ZOaVJuQmFWMnRXWVZReFdYaFRXR2hZWW01Q1dGbHJXa3RTUmxweldrVjBhMVpyV25sYVJWcFhWakF3ZDA1RVFsZFNla1V3VldwR1lWWXhaSFZUYXpsWFRUSm9kMVpxUW10aWJWRjRWMWhvWVZKRlNtOVVWM1J6VGtaVmVHRkhPVmhTTUhCSldWVm9UMVp0U2xsVVdHaFhUVlp3ZWxreWVHRmpNWEJHVDFaT2FWSnVRbUZXTW5SWFdWWlJlRmRZYUZSWFIyaFpXVzAxUTFkR2JISlhhM1JUVW14d2VsZHJWakJoTVZweVYyNXNZVkpXY0ZoV2FrRjNaREExUlZGc1pGTmxhMVYzVmxkd1IxbFdXWGhhU0ZaVVlYcHNXRlJVU205a01WcHhVVzEwYVdKV1JqUldNV2h2V1ZaS1JsTnRPVlZXTTFKNlZHdGFWbVZIUmtoUFZtaFRUVWhDU2xkV1ZtOVVNVnAwVTJ4c1ZWZEhhRmhVVmxwM1pXeHJlV1ZIUm1wTldFSkhWREZhVDJGV1NuVlJiVVpYVFc1U1dGZFdXbEpsUm1SWllVWlNXRkl5YUZwWFZ6QXhVVEZrUjJKSVNsaGhNMUpVVlcxNGQyVnNaSEpXYWtKb1RWWndlVll5TlhOWlZrcFhZMFpvVjJGclJqTmFSRUV4VWxaR2MxcEdUbXhoTVZZelZteGtkMUl4YkZkWFdHaGhVMFphVlZsWWNITlhSbEpWVTIwNWEwMVdjSGhWVnpFd1lWZEtWMUpxVWxkTlYyaDJWMVphUzFKc1RuUlBWbFpYVFRGS05sWkhkR0ZXYlZaSVVtdG9VRlp0YUZSVVZXaERVMnhrVjFadE9WVk5WbkF3VlRKNGMxWldaRWhoUm1oVlZteHdNMXBYZUhKbFYxWklVbTF3VGxkRlNraFdSRVpoVkRKR1YxTnVWbEppVlZwWVZGYzFVMWRHWkZkWGJFcHNVbTFTV2xsVldsTlhSa2w1WVVad1dGWjZRWGhWVkVaclVqSktTVk5zYUdoTk1VcFZWbGN4TkdReVZuTmFTRXBYWVd0S2IxUldXbmRsVmxsNVRsaE9XbFpyY0ZoWk1GcHZWakpHY2xKcVRtRlNSVVY0Vld4YVIyTXhjRWRVYlhob1RWWlplbFp0ZUd0a01VbDRZa1prV0ZkSGFHaFZNRnBoVmxac1dXTklUbGhTYkVwV1ZUSXdOV0V3TVZkalNHaFdWbnBGZDFsV1pFdFdNVXB4Vld4a1RsWXlhREpXTVZwaFV6RktjMVJ1VWxCV2JGcFlWRlJHUzA1c1draGtSMFpYWWxaYVNWVnRkRzlWUmxwMFlVWlNWVlpYYUVSVk1uaHJWakZhZEU5V1ZrNVdia0YzVmxSS05HTXhXbGRhUldob1VtMW9WbFp0ZUhkTk1YQllaVWhLYkZZeFdrbFZiVEYzVkd4a1JsTnJhRmRTUlZwb1ZrUktSMVl4VG5WV2JFcHBWbFp3V1ZaR1l6RlZNV1JIV2taa1dHSkZjSE5WYlRGVFYyeHNWbGRzVGxoU2EydzFXVlZhZDFkR1dqWlJXR2hXVmtWYWNsVnFTa3RUVms1ellVZG9UazFWY0ZaV2JHTjRUa2RSZVZadVRtRlRSWEJZV1ZkMFMySXhVbGRYYm1Sc1ZteHNOVlJzYUU5WGJGcHlZMFpvV2sxR2NIWldha3BIWTJ4S2NWUnRSbE5TVlZZMFZsZDRZVkl5VFhoalJXUlZZbGhvYjFSV1dscGxiRnAwWlVkMGEwMVZiRFJaYTFwclYwWmtTR0ZIYUZaTlJuQm9WbXhhYzFkWFRrbFViR2hUWWtWd1YxWlVTWGRPVjBWM1RWWmthbE5IYUZkV2JuQkdaREZzVjFaWWFGZE5hM0JHVmxkNGExUnRSbk5YYTJ4WFlsaFNjbFZxU2s1bFJsSjFWbXhLYVZKc2NGbFhWM1JoVjJzeFIxZHJaRlpoTWxKWFZGWmFjMDVXVm5Sa1IwWldVbXhzTlZsVmFFTldiVXBJWVVWT1lWSkZXbkpaZWtaaFpFWktjMXBGTlZkaVdHTjRWbXhrTkdJeVRYaFhiazVZWVRGd1ZWbHJaRzlXTVd4VlVtMUdhRkp0ZUZkV01qVkxZa1paZUZkcmNGaGhNWEJRVm1wS1JtVkhUa1ZXYkdSVFVsWndiMWRXVWt0U01WbDRWRzVPYVZKcmNHOVVWRVpMVjFaYVIxZHRSbFJOVlhCSVZqSTFSMVV5U25KT1ZtaFZWbXh3YUZZeWVITldiR1J6Vkcxb1YyRXpRalpYVkVKaFl6RmtSMWRZY0ZaaVYyaFpWbTE0ZDJGR2JEWlRhM1JUVFZad2VsWlhNWE5XTVVsNllVUldWMDFYVVhkWFZtUlNaVVprV1dGR2FGaFNNMmhRVm0xNGExVXhXWGhWYkdoclUwZFNWRlJXWkRCTk1XeFdXWHBXVjAxcmNGZFpNRnAzVjJ4YVYyTklXbGROYm1ob1drVmFWMk50VmtkalJUVnBZbGRvVGxZeFVrZFpWbFY1VkZob2FsSlhVbWhWYkZKWFZERnNjMXBIT1U1aVJuQjRWVzB3TldFd01WWmlSRlpXWWtkb2RsWXdXbXRUUjBaSFlrWndhVmRIYUc5V2JYQkhZekpOZUdORmFGQldiVkpVV1d4b2JtUXhaSEpXYkdST1VqQldNMVJXV210aGJFcEdVMjFvVjJKSFVsUlZNRnB6VmxaT2NscEZPV2xTV0VGNFYxUkNZV0V4VW5OWFdHeG9Va1p3V1ZacVRsTmhSbFkyVTJzNWExSnNTbmxaYTFwWFlWWktkVkZ1V2xoV2JFcEVXa2N4VjJNeFpITldiRXBwVmxad2VGZFhlR0ZTTURWSFYxaHNUMVpyTlZkVmJYaHpUbFpzVmxkc1RsaGlSbkJIV1dwT2QxWldXbk5qU0VwWFlXdGFhRnBGVlRWV01WWnlUbFprYVdFd1dYcFdiWGhUVXpBMVNGUllhRmRpYkVwVldXMTRZVlV4YkhOV2JVWlhZa1p3TVZrd1dtdGhNa3BJWkVSV1lWWldjRE5aVkVGNFZqSk9SMk5HY0ZkV2JrSjVWbXRrTkdFeFNuTlVia3BxVW0xb1dGbHJXbmRYUmxwSFYyMTBVMDFWY0hsVVZscHJZVlpLY21OSE9WVldSVnBNVmpGYWExZEhVa2hrUmxaT1VrWmFTVmRVUWxkV01WVjVVbGhvYWxORk5WZFpiR2h2VFRGd1YxZHNjR3hXTURReVZXMTRhMVV5Ulhsa2VrWllWbXhhYUZwRVJtdFNNV1IxVld4YVYxSlZjRzlXVjNSWFdWZE9jMWR1UmxSaE0xSlZWbTF6TVUxR1ZuUmxSVGxwVWpCd1dsbFZXbXRXTWtWNFkwZG9XbFpGV2xkYVZscGhZMnh3UjFwSGJHbFNXRUkwVmpKNGEwNUdiRmRhUldSV1lrZG9jbFV3WkZOV1ZsWjBaVWhPVDFadVFsZFhhMVpyVjBaSmQyTkdaRmRpV0VKWVZtcEdXbVZzVm5WWGJHUm9ZVE5DU1ZkVVNqUlRNazVYVm01T1lWSXllRmhWYkZwM1ZXeGFjMXBFVWxwV2JFWTFWa1pvYjJGc1NsZGpSa0pYWWxSR1ZGa3dXbk5XVmtaMVZHczVWMkpJUVhkV1JscFRWVEZhY2sxV1dtbFNSbHBZVm0weGIyVnNXblJOVlZwc1ZteGFlbGxWV25kaFZtUkhVMWh3V0ZZelFraFdha3BUVW1zeFYxcEdWbWxYUlVwVlYxZDRiMkp0VVhoYVNFcFhZa2RTVDFWcVFuZFRSbGw1VGxVNWFHSkZjREJhVlZwaFZqSktWVkp1V2xwTmJtaDZWakJrVG1WdFJraGpSMmhzWVRGd1dGWnRlR3RPUjFGNVVtdGFUbGRHU205VmJYaGhWMFpzVlZOc1NrNVNiR3cxVkZaYWEyRnJNVlpqUkVaWFVqTm9URmxXV2t0ak1rNUhZa1prVTJKRmNFUlhiRlpXVFZaSmVGcElUbGRpUlRWd1ZteGFkMWRXV2tkYVJGSlVUVlZzTkZaWE5VOVhSMHB5VGxkR1YySllVbnBVYkZwelZteHNObFpzY0ZkaVIzY3lWbXhrTUUxR1dsZFhiazVxVWpKb1lWcFhkR0ZOTVZWNFYyNWtVMDFXV25sVWJGcHJWR3hhV0U5SWFGZGlXRkpvVjFaa1NtVkdUbGxoUm1SWVVqTm9WbGRXVWtka01WWkhWMjVTYkZOSFVsaFphMXAzVFVad1ZtRkhkRlZoZWtaWVdUQmFhMVl3TVhGU2EyaGFWak5PTkZZd1dsZGtWMDVIV2taT2JHRXhiRFpXYlRGM1V6Rk5lRlJzWkZOaVIzaG9WVzB4YjJJeFVsZFhibVJZVW14d1NGWXlNVEJWTURGWFlrUlNXR0V4Y0hwWlZscEtaREZrY2s5V1ZsZE5NbWhOVm1wR1lXRXhaRWhXYTJSVllrVTFjRlp0ZEZwTlJtUllaRWRHVjAxV1ZqVlZiR2gzVm0xS2NsZHRSbGROUjJoRVZqQmFZV05XU25OalIzaFhUVVJSZVZaWE1UUmhNVlY1VWxoc2EyVnJTbGhXYTFaMlRVWnNObEp0ZEZOTlYxSXhWa2Q0VTJGRk1IbGhSbVJZVm14S1NGcEVTa2RTTVdSMVVteFNhRTB4U2xaV2JURTBVekpXYzFwSVNsaGlXRkpYVkZaYWQwMVdWbGhOVldSWFRXdHdTVlpIY0ZOV1YwVjRZMGRHWVZKRlJYaFdha1ozVTBkT1IxUnNaR2xoTUhCb1ZtcEdZV0l5VVhsVVdHaGhVbGRTY0ZWdE1UUmpWbFp6V2taT1YxSnRlSGxXTWpGSFlrZEtSMk5HYkdGU1ZrcEVWbXBCZUdOdFRrWmhSbkJvVFZWd2IxWnRjRWRUYlZaelVtNU9WbUpIVW05WlZFWjNZakZhZEdORmRGVk5WV3cwVlcwMVQxZEhSalpXYkZKYVlURndXRlJyV21Gak1YQkZWV3h3VjJGNlJUQldha28wV1ZaU2MxZHNaRmhoZW14WFdWUkdTMUV4VVhoU1ZHeFJWVlF3T1E9PQ==";
         }
         if (status == 3)
         {
             msgstr = "flhFUlRZQ1BDSzU4NzI2MzA5MzlmbGhGVWxSWlExQkRTelU0TnpJMk16QTVNemxtYkdoR1ZXeFNXbEV4UWtSVGVsVTBUbnBKTWsxNlFUVk5lbXh0WWtkb1IxWlhlRk5YYkVWNFVXdFNWR1ZzVlRCVWJuQktUV3N4TmxGVVZrNWxiWGgwV1d0a2IxSXhXbGhsUms1WVlrVldORlZYZEZOV1IxWnpWbFJDVldKdVFrdFVWM040VG14R1ZWWnJOV3hpV0dnd1YxZDBhMkl4U1hoWGJHaHNVbXMxV1ZsclZsZE9SbFpZWkVaT1YxSXhXbnBXYkZKRFZsZEtkVkZyZEZWV00wNDBWRzE0UjFaV1duSk9WM2hwVjBkbmQxWXhaREJoTWtsNFUxaG9XR0pIYUhOVmJYTXhWMVpzY2xac1pFOVNiRnBaV2tWYVQxWXhTWGhYYm5CWFlrWktSRlpzWkV0a1ZrWnlaRVpXVjAwd05EQldSekUwVWpGYVYxZHVTazlXTTJod1ZqQmtibVF4V1hoYVJFSm9UV3RzTkZVeGFHOVhSMHBJWVVoT1ZtSllUWGhXTVZwelkyeGFjMXBGT1ZOaVJuQmFWMnRXWVZReFdYaFRXR2hZWW01Q1dGbHJXa3RTUmxweldrVjBhMVpyV25sYVJWcFhWakF3ZDA1RVFsZFNla1V3VldwR1lWWXhaSFZUYXpsWFRUSm9kMVpxUW10aWJWRjRWMWhvWVZKRlNtOVVWM1J6VGtaVmVHRkhPVmhTTUhCSldWVm9UMVp0U2xsVVdHaFhUVlp3ZWxreWVHRmpNWEJHVDFaT2FWSnVRbUZXTW5SWFdWWlJlRmRZYUZSWFIyaFpXVzAxUTFkR2JISlhhM1JUVW14d2VsZHJWakJoTVZweVYyNXNZVkpXY0ZoV2FrRjNaREExUlZGc1pGTmxhMVYzVmxkd1IxbFdXWGhhU0ZaVVlYcHNXRlJVU205a01WcHhVVzEwYVdKV1JqUldNV2h2V1ZaS1JsTnRPVlZXTTFKNlZHdGFWbVZIUmtoUFZtaFRUVWhDU2xkV1ZtOVVNVnAwVTJ4c1ZWZEhhRmhVVmxwM1pXeHJlV1ZIUm1wTldFSkhWREZhVDJGV1NuVlJiVVpYVFc1U1dGZFdXbEpsUm1SWllVWlNXRkl5YUZwWFZ6QXhVVEZrUjJKSVNsaGhNMUpVVlcxNGQyVnNaSEpXYWtKb1RWWndlVll5TlhOWlZrcFhZMFpvVjJGclJqTmFSRUV4VWxaR2MxcEdUbXhoTVZZelZteGtkMUl4YkZkWFdHaGhVMFphVlZsWWNITlhSbEpWVTIwNWEwMVdjSGhWVnpFd1lWZEtWMUpxVWxkTlYyaDJWMVphUzFKc1RuUlBWbFpYVFRGS05sWkhkR0ZXYlZaSVVtdG9VRlp0YUZSVVZXaERVMnhrVjFadE9WVk5WbkF3VlRKNGMxWldaRWhoUm1oVlZteHdNMXBYZUhKbFYxWklVbTF3VGxkRlNraFdSRVpoVkRKR1YxTnVWbEppVlZwWVZGYzFVMWRHWkZkWGJFcHNVbTFTV2xsVldsTlhSa2w1WVVad1dGWjZRWGhWVkVaclVqSktTVk5zYUdoTk1VcFZWbGN4TkdReVZuTmFTRXBYWVd0S2IxUldXbmRsVmxsNVRsaE9XbFpyY0ZoWk1GcHZWakpHY2xKcVRtRlNSVVY0Vld4YVIyTXhjRWRVYlhob1RWWlplbFp0ZUd0a01VbDRZa1prV0ZkSGFHaFZNRnBoVmxac1dXTklUbGhTYkVwV1ZUSXdOV0V3TVZkalNHaFdWbnBGZDFsV1pFdFdNVXB4Vld4a1RsWXlhREpXTVZwaFV6RktjMVJ1VWxCV2JGcFlWRlJHUzA1c1draGtSMFpYWWxaYVNWVnRkRzlWUmxwMFlVWlNWVlpYYUVSVk1uaHJWakZhZEU5V1ZrNVdia0YzVmxSS05HTXhXbGRhUldob1VtMW9WbFp0ZUhkTk1YQllaVWhLYkZZeFdrbFZiVEYzVkd4a1JsTnJhRmRTUlZwb1ZrUktSMVl4VG5WV2JFcHBWbFp3V1ZaR1l6RlZNV1JIV2taa1dHSkZjSE5WYlRGVFYyeHNWbGRzVGxoU2EydzFXVlZhZDFkR1dqWlJXR2hXVmtWYWNsVnFTa3RUVms1ellVZG9UazFWY0ZaV2JHTjRUa2RSZVZadVRtRlRSWEJZV1ZkMFMySXhVbGRYYm1Sc1ZteHNOVlJzYUU5WGJGcHlZMFpvV2sxR2NIWldha3BIWTJ4S2NWUnRSbE5TVlZZMFZsZDRZVkl5VFhoalJXUlZZbGhvYjFSV1dscGxiRnAwWlVkMGEwMVZiRFJaYTFwclYwWmtTR0ZIYUZaTlJuQm9WbXhhYzFkWFRrbFViR2hUWWtWd1YxWlVTWGRPVjBWM1RWWmthbE5IYUZkV2JuQkdaREZzVjFaWWFGZE5hM0JHVmxkNGExUnRSbk5YYTJ4WFlsaFNjbFZxU2s1bFJsSjFWbXhLYVZKc2NGbFhWM1JoVjJzeFIxZHJaRlpoTWxKWFZGWmFjMDVXVm5Sa1IwWldVbXhzTlZsVmFFTldiVXBJWVVWT1lWSkZXbkpaZWtaaFpFWktjMXBGTlZkaVdHTjRWbXhrTkdJeVRYaFhiazVZWVRGd1ZWbHJaRzlXTVd4VlVtMUdhRkp0ZUZkV01qVkxZa1paZUZkcmNGaGhNWEJRVm1wS1JtVkhUa1ZXYkdSVFVsWndiMWRXVWt0U01WbDRWRzVPYVZKcmNHOVVWRVpMVjFaYVIxZHRSbFJOVlhCSVZqSTFSMVV5U25KT1ZtaFZWbXh3YUZZeWVITldiR1J6Vkcxb1YyRXpRalpYVkVKaFl6RmtSMWRZY0ZaaVYyaFpWbTE0ZDJGR2JEWlRhM1JUVFZad2VsWlhNWE5XTVVsNllVUldWMDFYVVhkWFZtUlNaVVprV1dGR2FGaFNNMmhRVm0xNGExVXhXWGhWYkdoclUwZFNWRlJXWkRCTk1XeFdXWHBXVjAxcmNGZFpNRnAzVjJ4YVYyTklXbGROYm1ob1drVmFWMk50VmtkalJUVnBZbGRvVGxZeFVrZFpWbFY1VkZob2FsSlhVbWhWYkZKWFZERnNjMXBIT1U1aVJuQjRWVzB3TldFd01WWmlSRlpXWWtkb2RsWXdXbXRUUjBaSFlrWndhVmRIYUc5V2JYQkhZekpOZUdORmFGQldiVkpVV1d4b2JtUXhaSEpXYkdST1VqQldNMVJXV210aGJFcEdVMjFvVjJKSFVsUlZNRnB6VmxaT2NscEZPV2xTV0VGNFYxUkNZV0V4VW5OWFdHeG9Va1p3V1ZacVRsTmhSbFkyVTJzNWExSnNTbmxaYTFwWFlWWktkVkZ1V2xoV2JFcEVXa2N4VjJNeFpITldiRXBwVmxad2VGZFhlR0ZTTURWSFYxaHNUMVpyTlZkVmJYaHpUbFpzVmxkc1RsaGlSbkJIV1dwT2QxWldXbk5qU0VwWFlXdGFhRnBGVlRWV01WWnlUbFprYVdFd1dYcFdiWGhUVXpBMVNGUllhRmRpYkVwVldXMTRZVlV4YkhKWGJtUmFWbXh3ZVZadE1VZFVhekZZWkVSV1lWWldjRE5aVkVGNFZqSk9SMk5HY0ZkV2JrSjVWMVphWVZReFNuTlVia3BxVW0xb2IxUldXbmRpTVdSWFZXdGtWazFyTVRSV1J6VlhWbTFLV1ZWc1VsWmlXR2d6VmpGYVlWSXhiRFpTYkZwT1ZqRktTVlpxU2pSV01WVjVVbGh3VW1Kck5WaFpiR2hUVFRGU1YxZHNXbXhXTURReVZXMTRiMVV5UlhwUmJHUlhZbFJGTUZwRVJtdFNNV1IxVld4YVYxSlZjRnBXYlRFMFpESkdSMWR1UmxOaVdGSnlWbTE0UzJWc2JGWmFTRTVYVFZad01WVlhjR0ZXTURGWVZWaGtXRlpzY0hwV01GcGhaRlpTYzJGR2FGTk5NbWcxVm14a05GVXlUWGhhUm1SWFlteEtjbFV3WkZOak1XeHlXa1JDVGsxV2NGbGFSVlUxVjBkS1IyTkliRnBOUm5CNlZtcEdZVTVzV25SaFJtUm9ZVEZ3YjFaWE1UUlRNazVYVm01T1dHSlhhRzlVVkVKTFZHeGFjMXBFVWxwV2JGWTFWa1pvYjJGc1NsZGpSa0pYWWxoTmVGbHFSbE5XVmtaeVpFWmFUbFp1UVhkV1JscFRWVEZhY2sxV1drNVdSa3BZVlcweGIyUnNXbk5hUlZwc1ZteGFlbGRyV25kaFJURnpVbGhrV0ZaRldtaFdha3BUVTBaYWNtSkhSbE5OTUVwVlYxZDBiMUZ0VVhoWGEyaHNVbTFTVmxSWGRHRldNVkpYVjIxMGFHSkZjRWRWTW5oaFYyMUZlVlZ1V2xwTmJtaG9XVEZhUjFkWFJraGpSVFZYVmtaWk1sWXhXbGRaVjBWNFYxaGtUbE5IVWxWWmJGSnpWMFpzYzJGSE9XcGlSbG93VkZaYVMyRXdNVVZXYkdoYVZsWndSRlpxU2t0VFZrWjFWMnhvVjJKRmNFVldha3A2WlVaSmVGcElTbWhTVkZaWVZXMTBkMkZHV25STldIQk9WbXMxV0ZZeWRHOWhNVWwzVjJ4a1ZtSllhSHBVYkZwelZteGtkRTlXWkU1aE1Wa3dWbXBLTUUxR2JGZFhXSEJvVTBWd1dGbHJXbmRUUm5CR1ZsUldWMDFXV25sVWJGcHJZVmRGZDJFemJGZGlXR2hVVlRKemVGWXhWbGxoUjBaVFZqSm9WbGRYTVRSVE1rMTRWbTVHVkdKVWJGbFZiVEUwVFVaU2MxWnJPVmRTYTNCNldXdFNUMVl3TVhWaFJFNWFZVEZ3VEZwRldsZGpWa3B6WVVkb1RsZEZTbFpXYlhoVFVqRnNWMVJyYUZkaE1sSnhWVzB4VTFkR2NGaGtSWEJPVW0xU1dsa3dWbXRXTWtwWFYyeG9WazF1YUhwWlYzaExZMjFPU0U5V2NGZFNWRlpGVm1wR1lXRXhXWGhXYmtwaFVteEtUMVpzYUVOVFZscHhVMnBTVjAxV1ZqVlZNblJoWVd4T1JrNVdaRnBpUjJoUFdsVmFVMVl4WkhSU2JGSlRUVlp3U1ZZeWRHdGlNVlY0VjJ0YVdHSlZXbGhXYlRGT1pVWnNjVkpzY0d4U2JWSmFXVEJhUzJGV1NsWmpSbWhYWWxoU1dGZFdaRTlqTVZwMVVteFNhRTB4U2xWV1JscGhaREpXYzFkdVVrNVdlbXhXV1d0V2QxTkdXWGxsUjBaWFRVUkdXVlpXYUd0WFJscDBWV3hPWVZaV2NETlZha1ozVTBkR1JrNVZOV2xTV0VKaFZtMHdlRTFHV1hoaVJtaFVWMGRvVjFsclduZFdNV3hWVTJ4T1dGWnNXakJhVlZwclZERmFkVkZyWkZoaE1WcHlWakJhU21ReVRrWmhSbkJPVW01Q01sWnRNWHBsUjA1WFUyNVdXR0pIVW05WlZFWjNZakZhZEdORmRGVk5WV3cxVlcxMGExbFdTWGxsUmxKYVlURndlVnBFUm1Gak1YQkZWVzFvVGxaWGQzcFdSM2h2VXpGU2MxZHNaRmhoZW14WFdWUkdTMUV4VVhoU1ZHeFJWVlF3T1E9PQ==";
         }
         string finalstr = "";
         try
         {
             if (KeyLog)
             {
                 finalstr = System.Configuration.ConfigurationManager.AppSettings["mysqlconnection"] ?? Manual_Decode(msgstr, "SECURITY_KEY_PLACEHOLDER");
                 return finalstr;
             }
         }
         catch 
         {
             KeyLog = false;
             if (mod != "TRANS")
             {
                 MessageBox.Show("Error in Server and Client Communication Please check contact with the Admin", "Brightfield Academy Question Bank Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 Application.Exit();
             }
             return "";
         }
         return finalstr;
      }
      //*****end****///


      #region SQL Operation fuctions
      //*** SQL data retrive function ***///
      /// <summary>
      /// This Function is used to dataretrive from SQL Server
      /// It returns a sigle string value 
      /// **********       Variabel Declaration    *****************
      ///   String sql    - Valied sql string 
      ///   String tblstr     - table name in SQL or MySQL Db
      ///   Integer col  - Total colunm Count
      ///   Integer row  - Total row id
      /// </summary>
    
      public string dataretreve(string sql , string tblstr, int col, int row)
      {
          if (KeyLog)
          {
              try
              {
                  cmd = new MySqlCommand(sql, connection);
                  if (connection.State == ConnectionState.Closed) { connection.Open(); }
                  if (rowcount(sql, tblstr) >= 1)
                  {
                      ds = new DataSet();
                      adp = new MySqlDataAdapter(cmd);
                      adp.Fill(ds, tblstr);
                      msgstr = ds.Tables[tblstr].Rows[row][col].ToString();    // global variable decleration
                  }
                  else
                  {
                      msgstr = "error";
                  }

              }
              catch
              {
                  msgstr = "error";
              }
              finally
              {
                  connection.Close();
              }
          }
          else
          {
              if (mod != "TRANS")
              {
                  MessageBox.Show("This Server Component security is rejected, Please Use the Actual Component or Contact the Admin" ,"Brightfield Academy Security Services",MessageBoxButtons.OK,MessageBoxIcon.Error);
                  msgstr = "Process is Terminated";
                  Application.Exit();
              }
          }
          return msgstr;
         
      }



     
      //*******End of Data retrive function*****///

      //*** Main Ececute query functions ***///
      /// <summary>
      /// This Function is used to exicute the cmd arguments 
      /// This Function is return the string argmuent "exicuted"
      /// </summary>
      public string execquery(string cmdstr)
      {
          if (KeyLog)
          {
              try
              {
                  cmd = new MySqlCommand(cmdstr, connection);
                  if (connection.State == ConnectionState.Closed) { connection.Open(); }
                  cmd.ExecuteNonQuery();
                  msgstr = "exicuted";
              }
              catch (MySqlException ms)
              {
                  msgstr = "error " + ms.ToString();
                  return (msgstr);
              }
              finally
              {
                  connection.Close();
              }
          }
          else
          {
              if (mod != "TRANS")
              {
                  MessageBox.Show("This Server Component security is rejected, Please Use the Actual Component or Contact the Admin", "Brightfield Academy Security Services", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  msgstr = "Process is Terminated";
                  Application.Exit();
              }
          }
          return msgstr;
      }
      //*** End of  Execute Query function ***///


      //*** Row Count reteriving fuctions ***///
      /// <summary>
      /// This Function is used to get the number of rows in the table 
      /// This Function return value int
      /// </summary>
      public int rowcount(string sql , string tblstr)
      {
          if (KeyLog)
          {
              try
              {
                  cmd = new MySqlCommand(sql, connection);
                  if (connection.State == ConnectionState.Closed) { connection.Open(); }
                  ds = new DataSet();
                  adp = new MySqlDataAdapter(cmd);
                  adp.Fill(ds, tblstr);
                  msgint = ds.Tables[tblstr].Rows.Count;
              }
              catch
              {
                  msgint = -1;
              }
              finally
              {
                  connection.Close();
              }
          }
          else
          {
              if (mod != "TRANS")
              {
                  MessageBox.Show("This Server Component security is rejected, Please Use the Actual Component or Contact the Admin", "Brightfield Academy Security Services", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  msgint = -1;
                  Application.Exit();
              }
          }
          return msgint;
      }
      //*** End of  Row Count retreving function ***///

      #endregion


      #endregion

      #region Extension Class
      /// <summary>
      /// This Function will give the string value between two strings sent at arguments 
      /// It will return two = return [0] and rest string as [1]
      /// </summary>
      /// <param name="strBegin"> First alpabet of the above String </param>
      /// <param name="strEnd">  Frist alpabet of the below String </param>
      /// <param name="strSource"> Source string of the above and below string </param>
      /// <param name="includeBegin"> optional "beginswith" intigration boolean value  </param>
      /// <param name="includeEnd"> optional "endswith" intigration boolean value </param>
      public static string[] GetStringInBetween(string strBegin, string strEnd, string strSource, bool includeBegin, bool includeEnd)
      {
          string[] result = { "", "" };
          int iIndexOfBegin = strSource.IndexOf(strBegin);

          if (iIndexOfBegin != -1)
          {
              if (includeBegin)
                  iIndexOfBegin -= strBegin.Length;
              strSource = strSource.Substring(iIndexOfBegin + strBegin.Length);
              
              int iEnd = strSource.IndexOf(strEnd);
              if (iEnd != -1)
              {
                  if (includeEnd)
                      iEnd += strEnd.Length;
                  result[0] = strSource.Substring(0, iEnd);
                  if (iEnd + strEnd.Length < strSource.Length)
                      result[1] = strSource.Substring(iEnd + strEnd.Length);
              }
          }
          else
              result[1] = strSource;

          return result;
      }
   }
   #endregion
   #endregion
}
