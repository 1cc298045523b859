using UnityEngine;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using LitJson;

/// <summary>
/// Requests to the game's server (coupons, in-app receipt checks). The server's address comes from
/// the setting GAME_SERVER_URL. Each request gets an id; its reply body ("" when the server can't be
/// reached) is handed to the event on the main thread, in the frame after it arrives.
/// </summary>
public class RequestServer : Singleton<RequestServer>
{
	public delegate void HttpRequestDelegate(int id, string resData);

	public event HttpRequestDelegate OnHttpRequest;
	public event HttpRequestDelegate OnHttpRequestVerification;

	// 영수증 요청 id -> 이미 지급했는지
	public Dictionary<int, bool> isProvideDic = new Dictionary<int, bool>();

	class Request
	{
		public int id;
		public bool isVerification;
		public Task<string> task;
	}

	static readonly HttpClient _client = new HttpClient();
	List<Request> _requestList = new List<Request>();
	int _lastRequestID;

	public void requestCoupon(string code)
	{
		JsonData data = new JsonData();
		data["code"] = code;
		_request("/coupon", data, false);
	}

	public int requestInappReceipt(int itemIndex, string signData, string signature)
	{
		JsonData data = new JsonData();
		data["itemIndex"] = itemIndex;
		data["signData"] = signData;
		data["signature"] = signature;
		int requestID = _request("/receipt", data, true);
		isProvideDic[requestID] = false;
		return requestID;
	}

	int _request(string path, JsonData data, bool isVerification)
	{
		Request request = new Request();
		request.id = ++_lastRequestID;
		request.isVerification = isVerification;
		request.task = _post(path, data.ToJson());
		_requestList.Add(request);
		return request.id;
	}

	static async Task<string> _post(string path, string body)
	{
		try
		{
			HttpResponseMessage response = await _client.PostAsync(Environment.GetEnvironmentVariable("GAME_SERVER_URL").TrimEnd('/') + path, new StringContent(body));
			return await response.Content.ReadAsStringAsync();
		}
		catch (Exception)
		{
			return string.Empty;
		}
	}

	void Update()
	{
		// 답을 기다리는 동안 한 프레임은 적어도 그 프레임 길이만큼 걸린다 (프레임이 실제 시간보다 빨리 돌 때)
		if (_requestList.Count > 0)
			Task.WaitAny(_requestList.ConvertAll(r => (Task)r.task).ToArray(), TimeSpan.FromSeconds(Time.deltaTime));
		foreach (Request request in _requestList.ToArray())
		{
			if (!request.task.IsCompleted)
				continue;

			_requestList.Remove(request);
			HttpRequestDelegate handler = request.isVerification ? OnHttpRequestVerification : OnHttpRequest;
			if (handler != null)
				handler(request.id, request.task.Result);
		}
	}
}
