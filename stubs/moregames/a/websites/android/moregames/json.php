[{"name":"Plane","icon":"https:\/\/moregames.example\/a\/websites\/android\/moregames\/icon.png","url":"https:\/\/play.example\/plane","description":"Fly."},
{"name":"Coffee","icon":"https:\/\/moregames.example\/a\/websites\/android\/moregames\/icon.png","url":"https:\/\/play.example\/coffee","description":"Brew."},
{"name":"Desk Tidy","icon":"https:\/\/moregames.example\/a\/websites\/android\/moregames\/icon.png","url":"https:\/\/play.example\/tidy","description":"Tidy."}]
