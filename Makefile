MCS = mcs -t:library -r:System.Web -r:System.Data

serve: src/bin/Enterprise.dll
	fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & nginx -p . -c nginx.conf -g 'daemon off;'

src/bin/Enterprise.dll: src/*.cs stubs/Telerik.Web.UI/*.cs
	mkdir -p src/bin
	$(MCS) -out:src/bin/Telerik.Web.UI.dll stubs/Telerik.Web.UI/*.cs
	$(MCS) -r:src/bin/Telerik.Web.UI.dll -out:$@ src/*.cs
