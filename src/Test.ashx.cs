/*
 * Serves one page of ten simulated members as HTML table fragments in a plain-text response.
 * ProcessRequest reads the page number from the posted form and builds the full member list. It
 * takes that page with Skip/Take and writes the markup that GenerateHTML produces. No state is
 * kept between requests, and the member list is rebuilt on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;
using System.Web.SessionState;

namespace ScrollPagerWeb
{
    /// <summary>
    /// Test 的摘要说明
    /// </summary>
    public class Test : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            var request = context.Request;
            var response = context.Response;
            context.Response.ContentType = "text/plain";
            //获取请求页码
            var pageIndex = GetPageIndex(request);
            //获取所有会员
            var members = GetMembers();
            //返回10条记录，并根据页码返回数量
            var result = members.Skip((pageIndex - 1)*10).Take(10).ToList();
            //生成Html
            response.Write(GenerateHTML(result));

        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler instance for each request
                // instead of reusing one.
                return false;
            }
        }

        /// <summary>
        /// Builds 100000 members whose three fields all end with the loop index, so member i is
        /// identifiable in the output.
        /// </summary>
        private List<Member> GetMembers()
        {
            var result = new List<Member>();
            //模拟10万个会员
            for (int i = 0; i < 100000; i++)
            {
                var member = new Member()
                    {
                        Name = "Name" + i,
                        IDNo = "IDNo" + i,
                        MemberNo = "MemberNo" + i
                    };

                result.Add(member);
            }

            return result;
        }

        private static int GetPageIndex(HttpRequest request)
        {
            var pageIndex = 1;
            // Reads only the posted form field "pageIndex", not the query string.
            var pageStr = request.Form["pageIndex"];
            int.TryParse(pageStr, out pageIndex);
            return pageIndex;
        }

        public class Member
        {
            public String IDNo { get; set; }
            public String Name { get; set; }
            public String MemberNo { get; set; }
        }

        private static string GenerateHTML(List<Member> list)
        {

            // An empty page produces an empty response body.
            if (list == null || list.Count == 0) return string.Empty;
            var sb = new StringBuilder();
            foreach (var member in list)
            {
                // Each member gets its own one-row table whose id is "tb" plus IDNo, e.g.
                // tbIDNo25.
                sb.Append(string.Format("<table id='tb{0}' width='100%' border='0' cellpadding='0' cellspacing='0' class='BgInteListGray'>", member.IDNo));
                sb.Append("<tr>");
                sb.Append(string.Format("<td width='50' height='50'>{0}</td>", member.Name));
                sb.Append(string.Format("<td width='111'  valign='top'>{0}</td>", member.MemberNo));
                sb.Append("</tr></table>");

            }
            return sb.ToString();
        }
    }
}
