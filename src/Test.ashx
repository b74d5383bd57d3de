<%@ WebHandler Language="C#" CodeBehind="Test.ashx.cs" Class="ScrollPagerWeb.Test" %>
